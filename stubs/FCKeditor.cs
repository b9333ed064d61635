// Stand-in for the FredCK FCKeditorV2 rich-text editor, which is not to be had: a plain multi-line
// text box whose Value is the posted text.
using System.Web.UI.WebControls;

namespace FredCK.FCKeditorV2
{
    public class FCKeditor : TextBox
    {
        public FCKeditor()
        {
            TextMode = TextBoxMode.MultiLine;
        }

        public string Value
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
