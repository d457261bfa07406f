/*
 * Sequence values equal their step counts; versions are numbered from zero.
 */
namespace IOLW_Master_GUI
{
  public enum Sequence
  {
    NOT_SET = 0,
    SEQ_150_STEPS = 150,
    SEQ_300_STEPS = 300,
    SEQ_600_STEPS = 600,
    SEQ_1500_STEPS = 1500
  }

  public enum SequenceVersion
  {
    V1 = 0,
    V2 
  }
}
