namespace IOLW_Master_GUI
{
    /// <summary>
    /// Plain public fields with no checks; the empty constructor leaves every count and position at
    /// 0, so callers must fill them before use.
    /// </summary>
    public class RevChamberParam
    {
        public int wallSteps; // number of steps of motor one revolution wall
        public int ceilingSteps; // // number of steps of motor one revolution ceiling
        public int turnTableSteps; // // number of steps of motor one revolution turntable
        public int antCount;
        public int positions;
        public int actualposition;
        
        public int SteererPositionCeiling; // Aktuelle position on roof
        public int SteererPositionWall;// Aktuelle position für wall
        public int SteererPositionTurnTable;// Akutell position für turn table

        public int SteererPositionsCeiling;
        public int SteererPositionsWall;
        public int SteererPositionsTurnTable;

        public int SteererStepSizeCeiling; // Anzahl Steps für 360 Grad Bewegung
        public int SteererStepSizeWall; // Anzahl Steps für 360 Grad Bewegung
        public int SteererStepSizeTurnTable; // Anzahl Steps für 360 Grad Bewegung

        /// <summary>
        /// Direction fields alone default to 1 rather than 0.
        /// </summary>
        public int dir_celling = 1;
        public int dir_wall =1;
        public int dir_turn =1;

        public Sequence sequenzNumber;
        public RevChamberParam()
        {
        }
    }
}
