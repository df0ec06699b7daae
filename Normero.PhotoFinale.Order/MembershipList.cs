/*
 * Shows a scrollable vertical stack of MembershipItem controls, one per membership plan that
 * allows purchase, and passes each item's MembershipCreated event on to this control's own
 * subscribers. AddMemberships rebuilds the whole stack from the given application definition,
 * while the BorderStyle property redraws the window frame through CreateParams.
 */
#region Using

using System.Drawing;
using System.Windows.Forms;
using Normero.Security.Authentication;
using Normero.Lab.Entity;
using Normero.DataStore.Agent.Sql;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Utility;

#endregion

namespace Normero.PhotoFinale.Order {
  public class MembershipList : System.Windows.Forms.UserControl {

    protected System.ComponentModel.Container components = null;
    public delegate void MembershipCreatedEventHandler ( MembershipPlanDataSet.MembershipPlanRow membershipPlan,
                                                         string newSignInName );
    public event MembershipCreatedEventHandler MembershipCreated;

    public MembershipList() {
      InitializeComponent();
      this.AutoScroll = true;
      // Scrollbars appear whenever the visible area is smaller than 398 by 300.
      this.AutoScrollMinSize = new System.Drawing.Size (398, 300);
    }

    public void AddMemberships ( Normero.POS.ApplicationDefinition applicationDefinition ) {
      _appDef = applicationDefinition;
      // Calling again discards the previous items, so the list reflects only the latest
      // definition.
      this.Controls.Clear();
      int curTop = 0;
      for ( int i = 0; i < _appDef.MembershipPlans.Count; i++ ) {
        if ( _appDef.MembershipPlans[i].AllowPurchase ) {
          MembershipItem membershipItem = new MembershipItem ( _appDef, _appDef.MembershipPlans[i] );
          membershipItem.MembershipCreated += new MembershipItem.MembershipCreatedEventHandler(membershipItem_MembershipCreated);
          membershipItem.Left = 0;
          // curTop counts only the items actually added, so skipped plans leave no gaps; the third
          // shown item sits at twice the item height.
          membershipItem.Top = membershipItem.Height * curTop;
          this.Controls.Add ( membershipItem );
          curTop++;
        };
      };
    }

    Normero.POS.ApplicationDefinition _appDef = null;
    
    private System.Windows.Forms.BorderStyle borderStyle = System.Windows.Forms.BorderStyle.None;
    [System.ComponentModel.Category("Appearance")]
    public BorderStyle BorderStyle
    {
      get
      {
        return borderStyle;
      }

      set
      {
        // Assigning the current value skips the costly handle rebuild.
        if ( value != borderStyle ) 
        {
          borderStyle = value;
          // Window style is read only when the handle is created, so the handle must be rebuilt
          // for CreateParams to apply the new border.
          RecreateHandle();
        }
      }
    }
    
    protected override CreateParams CreateParams
    {
      get
      {
        CreateParams cp = base.CreateParams;

        // Fixed3D sets a bit in the extended style, FixedSingle a bit in the base style, and None
        // adds nothing.
        if ( borderStyle == BorderStyle.Fixed3D ) 
          cp.ExStyle |= 0x200;
        else if ( borderStyle == BorderStyle.FixedSingle ) 
          cp.Style |= 0x800000;

        return cp;
      }
    }

    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if ( components != null )
          components.Dispose();
      }
      base.Dispose( disposing );
    }
    
    private void InitializeComponent() {
      // 
      // MembershipList
      // 
      this.Name = "MembershipList";
      this.Size = new System.Drawing.Size (397, 216);
      this.ResumeLayout(false);

    }

    void membershipItem_MembershipCreated(MembershipPlanDataSet.MembershipPlanRow membershipPlan, string newSignInName) {
      // With no subscribers, the created membership is simply not reported.
      if ( MembershipCreated != null )
        MembershipCreated(membershipPlan, newSignInName);
    }

  }
}
