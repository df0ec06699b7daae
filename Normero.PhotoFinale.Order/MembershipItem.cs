/*
 * Shows one membership plan: the constructor formats the plan's name, price, duration, storage and
 * description into labels. The join button opens MembershipJoin as a modal dialog for this plan.
 * Only when that dialog returns OK is MembershipCreated raised, with the plan and the sign-in name
 * read from the dialog before it is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Normero.Lab.Entity;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Order
{
	/// <summary>
	/// One membership plan in the membership list: what it costs and gives, and a button that opens
	/// the sign-up for it. A completed sign-up raises MembershipCreated with the new sign-in name.
	/// </summary>
	public class MembershipItem : System.Windows.Forms.UserControl
	{
		public delegate void MembershipCreatedEventHandler(MembershipPlanDataSet.MembershipPlanRow membershipPlan, string newSignInName);
		public event MembershipCreatedEventHandler MembershipCreated;

		private Normero.POS.ApplicationDefinition _appDef;
		private MembershipPlanDataSet.MembershipPlanRow _membershipPlan;

		private System.Windows.Forms.Label membershipName;
		private System.Windows.Forms.Label price;
		private System.Windows.Forms.Label duration;
		private System.Windows.Forms.Label storage;
		private System.Windows.Forms.Label description;
		private System.Windows.Forms.Button join;
		private System.Windows.Forms.Panel bar;

		public MembershipItem(Normero.POS.ApplicationDefinition applicationDefinition, MembershipPlanDataSet.MembershipPlanRow membershipPlan)
		{
			InitializeComponent();

			_appDef = applicationDefinition;
			_membershipPlan = membershipPlan;

			membershipName.Text = membershipPlan.Name;
			// Same wording as the sign-up form: "$19.5 per year", or "Free".
			if (membershipPlan.Price > 0)
				price.Text = membershipPlan.Price.ToString("$0.##") + " per year";
			else
				price.Text = "Free";

			// The "s" is added only above one: 1 gives "1 month", 12 gives "12 months", and 0
			// gives "0 month".
			duration.Text = membershipPlan.MonthDuration + " month";
			if (membershipPlan.MonthDuration > 1)
				duration.Text += "s";

			storage.Text = StringUtil.FormatStorageSize(membershipPlan.PhotoSizeLimit) + " of web storage";
			description.Text = membershipPlan.Description;
			join.Text = "Join " + membershipPlan.Name;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.membershipName = new System.Windows.Forms.Label();
			this.price = new System.Windows.Forms.Label();
			this.duration = new System.Windows.Forms.Label();
			this.storage = new System.Windows.Forms.Label();
			this.description = new System.Windows.Forms.Label();
			this.join = new System.Windows.Forms.Button();
			this.bar = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// membershipName
			// 
			this.membershipName.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.membershipName.ForeColor = System.Drawing.Color.Navy;
			this.membershipName.Location = new System.Drawing.Point(12, 10);
			this.membershipName.Name = "membershipName";
			this.membershipName.Size = new System.Drawing.Size(460, 26);
			this.membershipName.TabIndex = 0;
			// 
			// price
			// 
			this.price.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.price.Location = new System.Drawing.Point(12, 42);
			this.price.Name = "price";
			this.price.Size = new System.Drawing.Size(200, 18);
			this.price.TabIndex = 1;
			// 
			// duration
			// 
			this.duration.Font = new System.Drawing.Font("Arial", 10F);
			this.duration.Location = new System.Drawing.Point(220, 42);
			this.duration.Name = "duration";
			this.duration.Size = new System.Drawing.Size(120, 18);
			this.duration.TabIndex = 2;
			// 
			// storage
			// 
			this.storage.Font = new System.Drawing.Font("Arial", 10F);
			this.storage.Location = new System.Drawing.Point(12, 64);
			this.storage.Name = "storage";
			this.storage.Size = new System.Drawing.Size(328, 18);
			this.storage.TabIndex = 3;
			// 
			// description
			// 
			this.description.Font = new System.Drawing.Font("Arial", 9F);
			this.description.Location = new System.Drawing.Point(12, 90);
			this.description.Name = "description";
			this.description.Size = new System.Drawing.Size(460, 110);
			this.description.TabIndex = 4;
			// 
			// join
			// 
			this.join.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.join.Location = new System.Drawing.Point(500, 40);
			this.join.Name = "join";
			this.join.Size = new System.Drawing.Size(190, 28);
			this.join.TabIndex = 5;
			this.join.Click += new System.EventHandler(this.join_Click);
			// 
			// bar
			// 
			this.bar.BackColor = System.Drawing.Color.Navy;
			this.bar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bar.Name = "bar";
			this.bar.Size = new System.Drawing.Size(715, 3);
			this.bar.TabIndex = 6;
			// 
			// MembershipItem
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.membershipName);
			this.Controls.Add(this.price);
			this.Controls.Add(this.duration);
			this.Controls.Add(this.storage);
			this.Controls.Add(this.description);
			this.Controls.Add(this.join);
			this.Controls.Add(this.bar);
			this.Name = "MembershipItem";
			this.Size = new System.Drawing.Size(715, 215);
			this.ResumeLayout(false);
		}
		#endregion

		#region Event Handlers

		private void join_Click(object sender, System.EventArgs e)
		{
			try
			{
				using (MembershipJoin joinForm = new MembershipJoin(_appDef, _membershipPlan))
					if (joinForm.ShowDialog(this) == DialogResult.OK)
					{
						// With no subscribers the event is null and invoking it would throw, so it
						// is checked first.
						if (MembershipCreated != null)
							MembershipCreated(_membershipPlan, joinForm.SignInName);
					}
			}
			catch (Exception ex)
			{
				// A failure while joining is only logged; the item and its plan are left as they
				// were.
				Log.Exception(ex);
			}
		}

		#endregion
	}
}
