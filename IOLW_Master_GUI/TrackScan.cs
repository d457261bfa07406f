using IOLM_SMI;

namespace IOLW_Master_GUI
{
  /// <summary>
  /// delegate for interpreation of SMI track scan results
  /// </summary>
  /// <param name="suScanResult_p">result of the track scan</param>
  public delegate void InterpretTrackScanResultDelegate(ArgBlock suScanResult_p);

  /// <summary>
  /// delegate for actions when the track scan is ending
  /// </summary>
  public delegate void InterpretTrackScanEndDelegate();
}
