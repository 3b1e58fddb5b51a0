// Stand-in for DevComponents.DotNetBar: only the types and members that the configurator's form
// uses, each a thin subclass of the Windows Forms control that does the work. Style settings are
// kept as plain properties and do not change the drawing.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { Office2007, StyleManagerControlled }
    public enum eColorSchemePart { PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eStyleBorderType { Solid }
    public enum eCornerType { Square }
    public enum eStyleTextAlignment { Near }
    public enum eButtonColor { OrangeWithBackground }
    public enum eCheckBoxStyle { CheckBox, RadioButton }

    public class ElementStyle
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
    }

    /// <summary>
    /// Empty here, so the form gets the plain Windows Forms frame rather than DotNetBar's Office
    /// 2007 styled one.
    /// </summary>
    public class Office2007Form : Form
    {
    }

    public static class MessageBoxEx
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Shows the standard message box, whereas DotNetBar's MessageBoxEx draws its own
            // styled box.
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
    }

    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }
}
