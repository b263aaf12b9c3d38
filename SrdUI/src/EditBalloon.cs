using System.Drawing;
using System.Windows.Forms;

namespace SrdUI
{
    /// <summary>
    /// A balloon tip shown on its Parent control.
    /// </summary>
    public class EditBalloon
    {
        private ToolTip m_tip = new ToolTip();

        public string Title { get; set; }
        public ToolTipIcon TitleIcon { get; set; }
        public string Text { get; set; }
        public Control Parent { get; set; }

        public void Show()
        {
            m_tip.IsBalloon = true;
            m_tip.ToolTipTitle = Title;
            m_tip.ToolTipIcon = TitleIcon;
            // Shown just below the box, so the tip is not under the pointer resting on it.
            m_tip.Show(Text, Parent, new Point(0, Parent.Height), 3000);
        }
    }
}
