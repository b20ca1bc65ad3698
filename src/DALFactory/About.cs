/*
 * Fills five About-dialog controls from the string array returned by XmlOperate.getAbout,
 * assigning elements 0 through 4 in order to version, company, website link, phone and email.
 */
namespace IXLETOR.DALFactory
{
    class About
    {
        public static void setAboutInfo(System.Windows.Forms.Label lbVersion, System.Windows.Forms.Label lbcompany, System.Windows.Forms.LinkLabel lkbwebsite, System.Windows.Forms.Label lbPhone,System.Windows.Forms.Label lbemail)
        {
            IXLETOR.Business.XmlOperate xo = new IXLETOR.Business.XmlOperate();
            // An array shorter than five elements makes the indexing below throw
            // IndexOutOfRangeException.
            string[] strArray = xo.getAbout();
            lbVersion.Text = strArray[0];
            lbcompany.Text = strArray[1];
            lkbwebsite.Text = strArray[2];
            lbPhone.Text = strArray[3];
            lbemail.Text = strArray[4];
        }
    }
}
