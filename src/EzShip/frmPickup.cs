using System.Windows.Forms;

namespace EzShip {
  /// <summary>
  /// Asks for the details of a pickup request; frmHistory fills it and reads it back on OK.
  /// </summary>
  public partial class frmPickup : Form {
    public frmPickup() {
      InitializeComponent();
    }
  }
}
