using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;

namespace ZenviZo.Hierarchy
{
    /// <summary>
    /// Required to allow enhanced tooltip design
    /// </summary>
    public abstract class ToolTipForm : System.Windows.Forms.Form
    {
        #region Events

        /// <summary>
        /// Overridable event fired when the mouse hover on tree/chart node
        /// </summary>
        public abstract void OnNode(ref HierarchyWin sender, ref HierarchyEventArgs e, ref bool Cancel);

        /// <summary>
        /// Overridable event fired when the tooltip is to be hidden
        /// </summary>
        public abstract void OnHide(ref HierarchyWin sender, ref HierarchyEventArgs e, ref bool Cancel);

        #endregion Events

        #region Fields

        private bool m_OK2Hide = false;
        private bool m_IsShowing = false;
        private bool m_PositionSet = false;

        #endregion Fields

        #region Handlers

        /// <summary>
        /// Required to be overridden to eliminate default Windows close form when double-clicked on the class name rectangle
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                // The flag is ORed into the base class style so the styles the base form sets are
                // kept. Assigning the value instead would drop them.
                System.Windows.Forms.CreateParams cc = base.CreateParams;
                cc.ClassStyle = cc.ClassStyle | 0x200;
                return cc;
            }

        }

        /// <summary>
        /// Marks the form's position as set once the mouse moves over the shown form
        /// </summary>
        void Control_MouseMove(object sender, EventArgs e)
        {
            // Ignored while ShowAt is running and before the form has been shown, so only moves
            // over a visible form count.
            if (m_IsShowing || !m_OK2Hide)
                return;

            m_PositionSet = true;
        }


        /// <summary>
        /// Prevents the user from closing the form
        /// </summary>
        void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user closes are cancelled. Application exit and system shutdown still close the
            // form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Required to allow for display of the form.
        /// </summary>
        internal void ShowAt(Point loc)
        {
            // Show runs before positioning. The location is set afterwards only when needed.
            this.Show();
            m_IsShowing = true;

            // The form is moved only if no position is recorded yet or it was dismissed since the
            // last show. Once the mouse has moved over the shown form, later calls keep its
            // current location until Dismiss.
            if (!m_PositionSet || !m_OK2Hide)
            {
                this.Location = loc;
                m_PositionSet = false;
            }

            m_OK2Hide = true;
            // Pending messages are pumped here. m_IsShowing stays true during this call so mouse
            // moves handled now do not mark the position as set.
            System.Windows.Forms.Application.DoEvents();

            m_IsShowing = false;

        }

        /// <summary>
        /// Required to allow for hiding of the form
        /// </summary>
        internal void Dismiss()
        {
            this.Hide();
            // Clearing this makes the next ShowAt apply its location again.
            m_OK2Hide = false;
        }

        #endregion Handlers
    }
}
