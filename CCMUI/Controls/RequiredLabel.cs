using System.Windows.Forms;

namespace CCMUI
{
    /// <summary>
    /// The caption of a field that must be filled in.
    /// </summary>
    public class RequiredLabel : Label
    {
        public string FieldValue
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
