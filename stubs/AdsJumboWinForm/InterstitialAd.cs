// Stand-in for the AdsJumbo Windows Forms ad SDK, which NuGet does not serve: it serves no ads and
// only shows a blank placeholder naming the ad unit, with the close button that the SDK exposes.
using System.Drawing;
using System.Windows.Forms;
namespace AdsJumboWinForm
{
    public class InterstitialAd : UserControl
    {
        public Button closeButton = new Button { Text = "Close", Dock = DockStyle.Top };

        private readonly Label _placeholder = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public InterstitialAd()
        {
            Controls.Add(_placeholder);
            Controls.Add(closeButton);
        }

        public void ShowInterstitialAd(string adUnitId)
        {
            _placeholder.Text = "Ad unit " + adUnitId;
        }
    }
}
