using IOLM_SMI;
using System.Windows.Forms;

namespace IOLW_Master_GUI
{
  /// <summary>
  /// delegate for the functions that filling the GUI with result from the IO-Link Master
  /// </summary>
  public delegate void FillEventListViewDelegate(byte u8Port_p, ArgBlock psuEvent_p, ListView ListView_p);
}
