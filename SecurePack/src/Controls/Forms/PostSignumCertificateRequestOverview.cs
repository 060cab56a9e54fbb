using System.Collections.Generic;
using DBLibrary;

namespace SecurePack.Controls.Forms
{
    public partial class PostSignumCertificateRequestOverview : SForm
    {
        public PostSignumCertificateRequestOverview()
        {
            InitializeComponent();
            // Shows only requests stored under the logged-in user's guid, loaded once when the
            // window opens.
            List<DBOperations.RequestInfo> requests = DBOperations.SelectCertificateRequests(SMainForm._Instance._LoggedUser.UserGuid);
            gridRequests.DataSource = requests;
            gridRequests.DataBind();
        }
    }
}
