/*
 * Lists control steps numbered consecutively from zero, ending with GO_HOME.
 */
namespace IOLW_Master_GUI
{
  public enum ControlSteps
  {
    SET_WALL_STEER = 0x00,     
    SET_TURN_TABLE,            
    SET_ANTENNE_1,              
    SET_ANTENNE_2,           
    SET_ANTENNE_3,                    
    GO_HOME             
  }
}
