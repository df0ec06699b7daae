/*
 * Renders the transition between the first two slides of a show to numbered JPEG files in a frames
 * folder, then saves more frames at the transition's final frame while a Ken Burns motion
 * advances. Start builds the loader, creates a form and a Direct3D device on it through
 * DXInitialize, hands that device to BaseDXTransition as a shared static, and only then creates
 * and initialises the transition. All frames use a fixed 320 by 200 rectangle.
 */
using System.Windows.Forms;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Slideshow.Transitions;
using Normero.PhotoFinale.Slideshow;

namespace Normero.PhotoFinale.Slideshow
{
    public class Test
    {

        Device m_device;
        /// <summary>
        /// Filled in by DXInitialize and passed to the Device constructor.
        /// </summary>
        PresentParameters presentParams = new PresentParameters();

        public Test()
        {
        }


        /// <summary>
        /// Creates a windowed hardware device on the control with a 16-bit depth buffer; culling is
        /// off so faces are drawn whichever way they face, and lighting is off so colours are used
        /// unlit. A DirectXException is shown in a message box and becomes false; other exceptions
        /// propagate.
        /// </summary>
        bool DXInitialize(Control ctrl)
        {
            try
            {
                presentParams.Windowed = true;
                presentParams.SwapEffect = SwapEffect.Discard;
                presentParams.EnableAutoDepthStencil = true;
                presentParams.AutoDepthStencilFormat = DepthFormat.D16;

                m_device = new Device(0, DeviceType.Hardware, ctrl, CreateFlags.SoftwareVertexProcessing,
                    new PresentParameters[] { presentParams });

                m_device.RenderState.CullMode = Cull.None;
                m_device.RenderState.Lighting = false;
                m_device.RenderState.ZBufferEnable = true;
            }
            catch (DirectXException e)
            {
                MessageBox.Show(e.Message);
                return false;
            }

            return true;
        }

        public void Start(SlideShowData slideShowData, Size size)
        {
            SlideShowLoader ssl = null;
            ssl = new SlideShowLoader(slideShowData);


            Form form = new Form();
            // DXInitialize has said why the device could not be created.
            if (!DXInitialize(form))
            {
                return;
            }


            form.Visible = true;
            form.ClientSize = size;

            // Sets our DXDevice property
            BaseDXTransition.DXDevice = m_device;


            // TransitionFrame
            SlideInfo s0 = ssl[0];
            // The loader's indexer returns null past the end, so this path needs a show of at
            // least two photos.
            SlideInfo s1 = ssl[1];

            // Create a directory for frames
            if (!System.IO.Directory.Exists("frames"))
                System.IO.Directory.CreateDirectory("frames");

            // Frames are rendered at this fixed size; the size argument only sets the form's
            // client area.
            Rectangle rc = new Rectangle(0, 0, 320, 200);

            TransitionProvider tp = new TransitionProvider();

            IPhotoTransition tr = tp.GetTransition(s0.TransitionType);
            tr.InitTransition(rc, s0.PhotoInfo.FileInfo.FullName, s1.PhotoInfo.FileInfo.FullName, false);

            // Save
            int nframecount = ssl.FrameCount;
            for (int i = 0; i < nframecount; ++i)
            {
                // With the loader's count of 45 this writes Frame0.jpg to Frame44.jpg, relative to
                // the current directory.
                tr.SaveTransitionFrame(@".\frames\Frame" + i.ToString() + ".jpg", rc, i, nframecount);
            }


            // Ken Burns
            (tr as BaseDXTransition).ResetKenBurns();
            // Each of the 50 saved frames follows eleven more ApplyKenBurns steps and is drawn at
            // a frame index equal to the frame count, the end of the transition.
            for (int j = 0; j < 50; ++j)
            {
                (tr as BaseDXTransition).ApplyKenBurns();
                (tr as BaseDXTransition).ApplyKenBurns();
                (tr as BaseDXTransition).ApplyKenBurns();
                (tr as BaseDXTransition).ApplyKenBurns();
                (tr as BaseDXTransition).ApplyKenBurns();
                (tr as BaseDXTransition).ApplyKenBurns();
                (tr as BaseDXTransition).ApplyKenBurns();
                (tr as BaseDXTransition).ApplyKenBurns();
                (tr as BaseDXTransition).ApplyKenBurns();
                (tr as BaseDXTransition).ApplyKenBurns();
                (tr as BaseDXTransition).ApplyKenBurns();

                tr.SaveTransitionFrame(@".\frames\Frame_kb_" + j.ToString() + ".jpg", rc, nframecount, nframecount);
            }

        }

    }
}
