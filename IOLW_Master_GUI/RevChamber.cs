/*
 * Drives a motor-driven chamber and its antenna switch over a 57600-baud serial link. Init first
 * probes one port, or every port, by writing the Init_1 frames and matching each reply, then
 * closes it. chamberStart then runs a worker thread that reopens the port, sends the Init_2
 * sequence, and carries out one state of the step sequence each time Step() sets performStep.
 * Every exchange goes through setCommand: it writes a frame, waits, and has checkResponce compare
 * the bytes that the static port_OnReceive has gathered in the shared buffer up to the EndOfBlock
 * byte. Each failed exchange adds to a fault counter that callers read and clear, and
 * ChamberThreadV2 reports each finished state through stepState.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;

namespace IOLW_Master_GUI
{
   

    internal class RevChamber
    {
        /// <summary>
        /// Handlers receive the ControlSteps state the worker thread has just finished, or GO_HOME
        /// after the Init_2 resend.
        /// </summary>
        public delegate void callback(ControlSteps controlStep_p);
        /// <summary>
        /// Raised only by ChamberThreadV2, from the worker thread, so handlers run on that thread
        /// and not on the UI thread.
        /// </summary>
        public event callback stepState; 

        public string ChamberPort
        {
            get { return chamberPort; }
            set { chamberPort = value; }
        }

        /// <summary>
        /// True from a successful Step() until the worker thread finishes that state and clears
        /// performStep.
        /// </summary>
        public bool ChamberBusy
        {
            get
            {
                return performStep;
            }
        }

        /// <summary>
        /// Full travel in motor steps; Prepare rejects zero, and updateParam divides it by the
        /// number of positions to get the step size.
        /// </summary>
        public int WallSteps
        {
            get { return revChamberParam.wallSteps; }
            set { revChamberParam.wallSteps = value; }
        }

        public int CeilingSteps
        {
            get { return revChamberParam.ceilingSteps; }
            set { revChamberParam.ceilingSteps = value; }
        }

        public int TurnTableSteps
        {
            get { return revChamberParam.turnTableSteps; }
            set { revChamberParam.turnTableSteps = value; }
        }

        public int AntCount
        {
            get { return revChamberParam.antCount; }
            set { revChamberParam.antCount = value; }
        }

       

        /// <summary>
        /// Prepare casts this enum to int to get the total number of states, and rejects values of
        /// zero or below.
        /// </summary>
        public Sequence SequenzNumber
        {
            get { return revChamberParam.sequenzNumber; }
            set { revChamberParam.sequenzNumber = value; }
        }

        /// <summary>
        /// Starts from whatever RevChamberParam holds and is then set to +1 or -1 by the worker
        /// thread when the axis reaches 0 or its full travel.
        /// </summary>
        public int WallDirection
        {
            get
            {
                return revChamberParam.dir_wall;
            }
        }

        public int CeilDirection
        {
            get
            {
                return revChamberParam.dir_celling;
            }
        }
        public int TableDirection
        {
            get
            {
                return revChamberParam.dir_turn;
            }
        }

        /// <summary>
        /// Set by Prepare; Step() refuses further requests once getActualPosition reaches it.
        /// </summary>
        public int getNumberOfPositions
        {
            get
            {
                return revChamberParam.positions;
            }
        }

        /// <summary>
        /// Counts every executed state, antenna selections included, not only motor moves;
        /// ResetChamberPosition sets it back to 0.
        /// </summary>
        public int getActualPosition
        {
            get
            {
                return revChamberParam.actualposition;
            }
        }

        public RevChamberParam getRevChamberParam
        {
            get
            {
                return revChamberParam;
            }
        }

        /// <summary>
        /// Position divided by full travel, e.g. 38000 of 190000 gives 0.2; a travel of 0 makes the
        /// double division return infinity or NaN instead of throwing.
        /// </summary>
        public Double getWallRelativePos()
        {
           return (Double)revChamberParam.SteererPositionWall / (Double)revChamberParam.wallSteps;
        }

        public Double getCeilRelativePos() 
        {
           return (Double)revChamberParam.SteererPositionCeiling / (Double)revChamberParam.ceilingSteps;
        }

        public Double getTurnRelativePos()
        {
           return (Double)revChamberParam.SteererPositionTurnTable / (Double)revChamberParam.turnTableSteps;
        }

        /// <summary>
        /// Joins the three arrays in order; setCommand uses it to build a move frame from a frame
        /// prefix, the ASCII digits of the position and EndOfBlock.
        /// </summary>
        private static byte[] Combine(byte[] first, byte[] second, byte[] third)
        {
            byte[] ret = new byte[first.Length + second.Length + third.Length];
            Buffer.BlockCopy(first, 0, ret, 0, first.Length);
            Buffer.BlockCopy(second, 0, ret, first.Length, second.Length);
            Buffer.BlockCopy(third, 0, ret, first.Length + second.Length,
                             third.Length);
            return ret;
        }

        /// <summary>
        /// Copied into revChamberParam only by setDefaultSettings.
        /// </summary>
        int defaulWallSteps = 190000;
        int defaulCeilingSteps = 176000;
        int defaulTurnTableSteps = 70000;
        int defaulAntCount = 3;

        private static byte[][] Report =
        { 
            new byte[]{0x58, 0x30, 0x0D}, new byte[]{0x58, 0x30, 0x6D, 0x0D}, new byte[]{0x59, 0x30, 0x0D}, new byte[]{0x59, 0x30, 0x6D, 0x0D},
            new byte[]{0x5A, 0x30, 0x0D}, new byte[]{0x5A, 0x30, 0x6D, 0x0D} 
        };
        
        /// <summary>
        /// The one reply setCommand expects after every antenna frame.
        /// </summary>
        private static byte[] Ant_Responce = { 0x73, 0x30, 0x3E, 0x0D };
        /// <summary>
        /// All three antenna commands share the first frame and differ only in the byte before the
        /// terminator of the second; setCommand sends the first in its loop and the second in its
        /// final step.
        /// </summary>
        private static byte[][] Ant_1 = { new byte[] { 0x53,0x30, 0x0D }, new byte[] { 0x53, 0x30,0x52, 0x31, 0x2C, 0x30, 0x0D } };
        private static byte[][] Ant_2 = { new byte[] { 0x53, 0x30, 0x0D }, new byte[] { 0x53, 0x30,0x52, 0x31, 0x2C, 0x31, 0x0D } };
        private static byte[][] Ant_3 = { new byte[] { 0x53, 0x30, 0x0D }, new byte[] { 0x53, 0x30,0x52, 0x31, 0x2C, 0x32, 0x0D } };

        private static byte[][] MoveHome =
        {
             new byte[]{ 0x58, 0x30, 0x0D }, new byte[]{ 0x59, 0x30, 0x0D }, new byte[]{ 0x5A, 0x30, 0x0D },
             new byte[]{ 0x58, 0x30, 0x0D }, new byte[]{ 0x58, 0x30, 0x0D }, new byte[] { 0x58, 0x30, 0x4D, 0x30, 0x0D },
             new byte[]{ 0x59, 0x30, 0x0D }, new byte[]{ 0x59, 0x30, 0x0D }, new byte[] { 0x59, 0x30, 0x4D, 0x30, 0x0D },
             new byte[]{ 0x5A, 0x30, 0x0D, 0x5A, 0x30, 0x0D}, new byte[] { 0x5A, 0x30, 0x4D, 0x30, 0x0D },
             new byte[]{ 0x58, 0x30, 0x0D }, new byte[]{ 0x59, 0x30, 0x0D }, new byte[]{ 0x5A, 0x30, 0x0D }
        };
        
        /// <summary>
        /// The last entry has no terminator: setCommand appends the position digits and EndOfBlock
        /// to it. MoveY and MoveZ follow the same layout.
        /// </summary>
        private static byte[][] MoveX =
        {
             new byte[]{ 0x58, 0x30, 0x0D }, new byte[]{ 0x58, 0x30, 0x0D }, new byte[] { 0x58, 0x30, 0x4D }
        };

        private static byte[][] MoveY =
        {
             new byte[]{ 0x59, 0x30, 0x0D }, new byte[]{ 0x59, 0x30, 0x0D }, new byte[] { 0x59, 0x30, 0x4D }
        };

        private static byte[][] MoveZ =
        {
             new byte[]{ 0x5A, 0x30, 0x0D }, new byte[]{ 0x5A, 0x30, 0x0D }, new byte[]{ 0x5A, 0x30, 0x4D }
        };


        /// <summary>
        /// Read at the same index as MoveX, so both tables must keep the same length and order; the
        /// last entry is the reply to the frame that carries the position.
        /// </summary>
        private static byte[][] Move_X_Resonce =
        {
             new byte[]{ 0x78, 0x30, 0x3E, 0x0D }, new byte[]{ 0x78, 0x30, 0x3E, 0x0D }, new byte[] { 0x78, 0x30, 0x62, 0x0D }
        };

        private static byte[][] Move_Y_Resonce =
        {
             new byte[]{ 0x79, 0x30, 0x3E, 0x0D }, new byte[]{ 0x79, 0x30, 0x3E, 0x0D }, new byte[] { 0x79, 0x30, 0x62, 0x0D }
        };

        private static byte[][] Move_Z_Resonce =
        {
             new byte[]{ 0x7A, 0x30, 0x3E, 0x0D }, new byte[]{ 0x7A, 0x30, 0x3E, 0x0D }, new byte[] { 0x7A, 0x30, 0x62, 0x0D }
        };

        /// <summary>
        /// Frames that Init writes one at a time; each reply must equal the Init_1_Respoonce entry
        /// at the same index for the port to be accepted.
        /// </summary>
        private static byte[][] Init_1 =
        {
              new byte[]{0x58, 0x30, 0x0D}, new byte[]{0x59, 0x30, 0x0D}, new byte[]{0x5A, 0x30, 0x0D}, new byte[]{0x53, 0x30, 0x0D}
        };

        private static byte[][] Init_1_Respoonce =
        {
              new byte[]{ 0x78, 0x30, 0x3E, 0x0D }, new byte[]{ 0x79, 0x30, 0x3E, 0x0D }, new byte[] { 0x7A, 0x30, 0x3E, 0x0D }, new byte[] { 0x73, 0x30, 0x3E, 0x0D }
        };

        /// <summary>
        /// Sent in full by setCommand, which holds back the last frame only for other commands;
        /// Init_2_Responce is read by the same index, and both tables hold 24 entries.
        /// </summary>
        private static byte[][] Init_2 =
        {
              new byte[]{0x58, 0x30, 0x0D},new byte[]{0x58, 0x30,0x48, 0x35, 0x0D},new byte[]{0x58, 0x30,0x42, 0x33, 0x32, 0x30, 0x30, 0x0D},
              new byte[]{0x58, 0x30,0x45, 0x32, 0x32, 0x34, 0x30, 0x30, 0x0D},new byte[]{0x58, 0x30,0x53, 0x34, 0x0D},
              new byte[]{0x58, 0x30,0x50, 0x32, 0x0D},new byte[]{0x58, 0x30,0x4E, 0x2B, 0x31, 0x0D},
              new byte[]{0x59, 0x30, 0x0D},new byte[]{0x59, 0x30,0x48, 0x35, 0x0D},new byte[]{0x59, 0x30,0x42, 0x33, 0x32, 0x30, 0x30, 0x0D},
              new byte[]{0x59, 0x30,0x45, 0x32, 0x32, 0x34, 0x30, 0x30, 0x0D},new byte[]{0x59, 0x30,0x53, 0x34, 0x0D},
              new byte[]{0x59, 0x30,0x50, 0x32, 0x0D},new byte[]{0x59, 0x30,0x4E, 0x2B, 0x31, 0x0D},
              new byte[]{0x5A, 0x30, 0x0D},new byte[]{0x5A, 0x30,0x48, 0x35, 0x0D},new byte[]{0x5A, 0x30,0x42, 0x32, 0x30, 0x30, 0x0D},
              new byte[]{0x5A, 0x30,0x45, 0x36, 0x30, 0x38, 0x30, 0x0D},new byte[]{0x5A, 0x30,0x53, 0x31, 0x30, 0x0D},
              new byte[]{0x5A, 0x30,0x50, 0x32, 0x0D},new byte[]{0x5A, 0x30,0x4E, 0x2B, 0x31, 0x0D},
              new byte[]{0x58, 0x30, 0x0D}, new byte[]{0x59, 0x30, 0x0D}, new byte[]{0x5A, 0x30, 0x0D}
        };

        private static byte[][] Init_2_Responce =
        {
              new byte[]{ 0x78, 0x30, 0x3E, 0x0D },new byte[]{ 0x78, 0x30, 0x3E, 0x0D },new byte[]{ 0x78, 0x30, 0x3E, 0x0D },
              new byte[]{ 0x78, 0x30, 0x3E, 0x0D },new byte[]{ 0x78, 0x30, 0x3E, 0x0D }, new byte[]{ 0x78, 0x30, 0x3E, 0x0D }, new byte[] { 0x78, 0x30, 0x62, 0x0D },
              new byte[]{ 0x79, 0x30, 0x3E, 0x0D },new byte[]{ 0x79, 0x30, 0x3E, 0x0D },new byte[]{ 0x79, 0x30, 0x3E, 0x0D },
              new byte[]{ 0x79, 0x30, 0x3E, 0x0D },new byte[]{ 0x79, 0x30, 0x3E, 0x0D }, new byte[]{ 0x79, 0x30, 0x3E, 0x0D }, new byte[] { 0x79, 0x30, 0x62, 0x0D },
              new byte[]{ 0x7A, 0x30, 0x3E, 0x0D },new byte[]{ 0x7A, 0x30, 0x3E, 0x0D },new byte[]{ 0x7A, 0x30, 0x3E, 0x0D },
              new byte[]{ 0x7A, 0x30, 0x3E, 0x0D },new byte[]{ 0x7A, 0x30, 0x3E, 0x0D }, new byte[]{ 0x7A, 0x30, 0x3E, 0x0D }, new byte[] { 0x7A, 0x30, 0x62, 0x0D },
              new byte[]{ 0x78, 0x30, 0x3E, 0x0D },new byte[]{ 0x79, 0x30, 0x3E, 0x0D }, new byte[]{ 0x7A, 0x30, 0x3E, 0x0D }
        };

        /// <summary>
        /// Ends a frame in both directions: it is appended to move frames, and port_OnReceive marks
        /// a reply complete when this byte arrives.
        /// </summary>
        private static byte[] EndOfBlock =
        {
            0x0d
        };

        /// <summary>
        /// Static and shared with the receive handler: cleared before each write and set once
        /// EndOfBlock is received.
        /// </summary>
        private static bool PacketEnds = false;

        /// <summary>
        /// Static, so every instance shares one receive buffer; Init creates it, port_OnReceive
        /// appends to it, and checkResponce empties it after each comparison.
        /// </summary>
        private static List<byte> buffer;

        private RevChamberParam revChamberParam;

        private SerialPort PortHandle;
       
        private string chamberPort = "";

        /// <summary>
        /// One-step handshake: Step() sets it, the worker thread clears it once the state is
        /// finished, and Step() refuses while it is set.
        /// </summary>
        private bool performStep = false;

        private Thread thread;

        /// <summary>
        /// Loop condition of the worker thread; chamberStart and Shutdown clear it, and so does the
        /// thread itself when the port cannot be opened.
        /// </summary>
        private bool ThreadRunning = false;

        /// <summary>
        /// Set by the worker thread on entry and cleared on exit; chamberStart waits on it before
        /// starting a replacement thread.
        /// </summary>
        private bool threadIsRunning = false;

        /// <summary>
        /// Static request flag: ResetChamberPosition sets it, and the worker thread clears it after
        /// resending Init_2 while no step is pending.
        /// </summary>
        private static bool ChamberGoHome = false;

        /// <summary>
        /// Selects which reply table setCommand checks and how it builds the last frame.
        /// </summary>
        private enum Commands
        {
            IDLE,
            CMD_Init_1,
            CMD_Init_2,
            CMD_Report,
            CMD_ANT,
            CMD_MoveHome,
            CMD_Move_X,
            CMD_Move_Y,
            CMD_Move_Z
        }

        private Commands command;

        /// <summary>
        /// Result of the latest Init probe: true only if every Init_1 reply matched.
        /// </summary>
        private bool ResponceOk = false;

        /// <summary>
        /// Prepare rejects zero travel or antenna counts, so setDefaultSettings or the step
        /// properties must supply them before Init.
        /// </summary>
        public RevChamber()
        {
            revChamberParam = new RevChamberParam();
        }
        
        /// <summary>
        /// fault number
        /// </summary>
        int s32SetCommandFaults_g = 0;

        /// <summary>
        /// job function, which return fault number
        /// </summary>
        public int s32GetCommandFaultNumber()
        {
            return s32SetCommandFaults_g;
        }
        /// <summary>
        /// job function, which will clear faults number
        /// </summary>
        public void vClearCommandFaultNumber()
        {
            s32SetCommandFaults_g = 0;
        }

        /// <summary>
        /// Leaves SequenzNumber untouched, so Prepare still needs a sequence set separately.
        /// </summary>
        public void setDefaultSettings()
        {
            revChamberParam.wallSteps = defaulWallSteps;
            revChamberParam.ceilingSteps = defaulCeilingSteps;
            revChamberParam.turnTableSteps = defaulTurnTableSteps;
            revChamberParam.antCount = defaulAntCount;
        }

        /// <summary>
        /// The worker thread reads ThreadRunning only between loop passes, so this spin can last
        /// through a 2-second move state plus its serial exchanges.
        /// </summary>
        public void Shutdown()
        {
            if (thread.IsAlive)
            {
                ThreadRunning = false;
                Thread.Sleep(100);
                do
                {

                } while (thread.IsAlive == true);
            }
        }

        /// <summary>
        /// Step size is full travel divided by position count with integer division, e.g. 190000 /
        /// 5 = 38000 for the wall, 176000 / 5 = 35200 for the ceiling and 70000 / 10 = 7000 for the
        /// turntable.
        /// </summary>
        private void updateParam(int wallSteps,int ceilSteps,int tableSteps)
        {
            revChamberParam.SteererPositionsWall = wallSteps;
            revChamberParam.SteererPositionsCeiling = ceilSteps;
            revChamberParam.SteererPositionsTurnTable = tableSteps;

            

            revChamberParam.SteererStepSizeCeiling = revChamberParam.ceilingSteps / revChamberParam.SteererPositionsCeiling;
            revChamberParam.SteererStepSizeWall = revChamberParam.wallSteps / revChamberParam.SteererPositionsWall;
            revChamberParam.SteererStepSizeTurnTable = revChamberParam.turnTableSteps / revChamberParam.SteererPositionsTurnTable;
        }

        /// <summary>
        /// Returns true on a configuration error, after showing a message box, and false when
        /// positions and step sizes have been set; both Init overloads call it first.
        /// </summary>
        public bool Prepare()
        {
            if (revChamberParam.wallSteps == 0 || revChamberParam.ceilingSteps == 0 || revChamberParam.turnTableSteps == 0 || revChamberParam.antCount <= 0 || SequenzNumber <= 0)
            {
                String text = "Revebration Chamver do not configured propertly, check config";
                String caption = "Error Detected by trying to prepare chamber for operation";
                MessageBox.Show(text, caption);
                return true;
            }
            // Each sequence fixes how many positions the wall, ceiling and turntable travel is
            // divided into; positions takes the enum's integer value.
            switch (SequenzNumber)
            {
                case Sequence.SEQ_150_STEPS:
                    {
                      updateParam(5,5,10);
                      revChamberParam.positions = (int)SequenzNumber;
                    }
                    break;
                case Sequence.SEQ_300_STEPS:
                    {
                        updateParam(10, 10, 10);
                        revChamberParam.positions = (int)SequenzNumber;
                    }
                    break;
                case Sequence.SEQ_600_STEPS:
                    {
                        updateParam(10, 10, 20);
                        revChamberParam.positions = (int)SequenzNumber;
                    }
                    break;
                case Sequence.SEQ_1500_STEPS:
                    {
                        updateParam(20, 20, 25);
                        revChamberParam.positions = (int)SequenzNumber;
                    }
                    break;
                // An unlisted sequence gets the same 5/5/10 split as SEQ_150_STEPS and exactly 150
                // positions.
                default:
                    {
                        updateParam(5, 5, 10);
                        revChamberParam.positions = 150;
                    }
                    break;
            }
            
            return false;
        }

        //* New Version *//
        private void ChamberThreadV2()
        {
            // Runs a state machine that starts at SET_ANTENNE_1 and runs through SET_ANTENNE_2,
            // SET_ANTENNE_3 and SET_WALL_STEER, then back to SET_ANTENNE_2. Each pass with
            // performStep set runs one state and adds 1 to actualposition.
            threadIsRunning = true;
            // The up/down flags track reversals: an axis whose current and last direction differ
            // has reached an end and holds there until the other axis has too.
            bool dirUp = true;
            bool dirDown = false;
            bool dirCeilUp = dirUp;
            bool dirWallUp = dirUp;
            bool dirLastCeilUp = dirUp;
            bool dirLastWallUp = dirUp;

            ControlSteps controlStep = ControlSteps.SET_ANTENNE_1;

            // When no step is pending the loop polls continuously without sleeping.
            while (ThreadRunning)
            {
                // First branch: the thread creates and opens the port itself, then sends the setup
                // sequence.
                if (PortHandle == null && ChamberPort != "")
                {
                    try
                    {
                        PortHandle = new SerialPort(ChamberPort, 57600, Parity.None, 8, StopBits.One);
                        PortHandle.DataReceived += port_OnReceive;
                        PortHandle.Open();
                    }
                    catch (Exception e)
                    {
                        String text = "Serial Ports is not available: exception occures";
                        String caption = "Communication error";
                        MessageBox.Show(text + e, caption);
                        PortHandle.DataReceived -= port_OnReceive;
                        PortHandle.Dispose();
                        PortHandle = null;
                        ThreadRunning = false;
                        return;
                    }
                    
                    if (setCommand(Init_2, Commands.CMD_Init_2) == 0)
                    {
                        s32SetCommandFaults_g++;
                    }

                }
                // Init closes the port and detaches the handler but leaves PortHandle set, so
                // after Init this branch reattaches port_OnReceive, reopens the port and sends
                // Init_2.
                if (!PortHandle.IsOpen)
                {
                    PortHandle.DataReceived += port_OnReceive;
                    PortHandle.Open();
                    if (setCommand(Init_2, Commands.CMD_Init_2) == 0)
                    {
                        s32SetCommandFaults_g++;
                    }
                }

                // performStep is the request from Step(); every state clears it when it finishes,
                // except the reversal hand-off to SET_TURN_TABLE.
                if (performStep && (PortHandle != null))
                {
                    if (revChamberParam.actualposition < revChamberParam.positions)
                    {
                        switch (controlStep)
                        {
                            // Ant_1 is selected before any steering move.
                            case ControlSteps.SET_WALL_STEER:
                                {
                                    if (setCommand(Ant_1, Commands.CMD_ANT) == 0)
                                    {
                                        s32SetCommandFaults_g++;
                                    }
                                    // Once both ceiling and wall have reversed, nothing moves, the
                                    // flags resynchronise and the state becomes SET_TURN_TABLE;
                                    // performStep stays set, so the turntable state runs on the
                                    // next pass within the same Step request.
                                    if ((dirCeilUp != dirLastCeilUp) && (dirWallUp != dirLastWallUp))
                                    {
                                        dirLastCeilUp = dirCeilUp;
                                        dirLastWallUp = dirWallUp;
                                        controlStep = ControlSteps.SET_TURN_TABLE;
                                    }
                                    else
                                    {
                                        // An axis that has reversed while the other has not is
                                        // skipped, so it stays at its end until the other also
                                        // reaches one.
                                        if (dirCeilUp == dirLastCeilUp)
                                        {
                                            revChamberParam.SteererPositionCeiling += revChamberParam.SteererStepSizeCeiling * revChamberParam.dir_celling;
                                            if (setCommand(MoveX, Commands.CMD_Move_X) == 0)
                                            {
                                                s32SetCommandFaults_g++;
                                            }
                                        }
                                        if (dirWallUp == dirLastWallUp)
                                        {
                                            revChamberParam.SteererPositionWall += revChamberParam.SteererStepSizeWall * revChamberParam.dir_wall;
                                            if (setCommand(MoveY, Commands.CMD_Move_Y) == 0)
                                            {
                                                s32SetCommandFaults_g++;
                                            }
                                        }
                                        // The ceiling position is sent through MoveX and the wall
                                        // position through MoveY, as setCommand takes the value
                                        // according to the command.
                                        stepState.Invoke(controlStep);
                                        controlStep = ControlSteps.SET_ANTENNE_2;
                                        performStep = false;
                                    }

                                    

                                    // End checks run after the move, so a flip only affects the
                                    // next pass; e.g. 35200-step moves reach 176000 after five
                                    // moves, and the ceiling then heads down with dir_celling -1.
                                    if (revChamberParam.SteererPositionCeiling >= revChamberParam.ceilingSteps)
                                    {
                                        revChamberParam.dir_celling = -1;
                                        dirLastCeilUp = dirCeilUp;
                                        dirCeilUp = dirDown;
                                        
                                    }
                                    // At position 0 with the axis already heading up, this only
                                    // sets last equal to current, so no reversal is recorded.
                                    if (revChamberParam.SteererPositionCeiling <= 0)
                                    {
                                        revChamberParam.dir_celling = 1;
                                        dirLastCeilUp = dirCeilUp;
                                        dirCeilUp = dirUp;
                                    }
                                    if (revChamberParam.SteererPositionWall >= revChamberParam.wallSteps)
                                    {
                                        revChamberParam.dir_wall = -1;
                                        dirLastWallUp = dirWallUp;
                                        dirWallUp = dirDown;
                                        
                                    }
                                    if (revChamberParam.SteererPositionWall <= 0)
                                    {
                                        revChamberParam.dir_wall = 1;
                                        dirLastWallUp = dirWallUp;
                                        dirWallUp = dirUp;
                                    }

                                    Thread.Sleep(2000);
                                }
                                break;
                            case ControlSteps.SET_TURN_TABLE:
                                {

                                    // The turntable turns back at either end before it moves, so
                                    // its position stays between 0 and its full travel when the
                                    // step size divides it evenly.
                                    if (revChamberParam.SteererPositionTurnTable >= revChamberParam.turnTableSteps) { revChamberParam.dir_turn = -1; }
                                    if (revChamberParam.SteererPositionTurnTable <= 0) { revChamberParam.dir_turn = 1; }

                                    revChamberParam.SteererPositionTurnTable += revChamberParam.SteererStepSizeTurnTable * revChamberParam.dir_turn;

                                    if (setCommand(MoveZ, Commands.CMD_Move_Z) == 0)
                                    {
                                        s32SetCommandFaults_g++;
                                    }
                                    //notify 
                                    stepState.Invoke(controlStep);

                                    Thread.Sleep(2000);
                                    controlStep = ControlSteps.SET_ANTENNE_2;
                                    performStep = false;
                                }
                                break;
                            // Only the first state after the thread starts; later cycles return to
                            // SET_ANTENNE_2.
                            case ControlSteps.SET_ANTENNE_1:
                                {
                                    if (setCommand(Ant_1, Commands.CMD_ANT) == 0)
                                    {
                                        s32SetCommandFaults_g++;
                                    }

                                    stepState.Invoke(controlStep);

                                    Thread.Sleep(500);
                                    controlStep = ControlSteps.SET_ANTENNE_2;
                                    performStep = false;
                                }
                                break;
                            case ControlSteps.SET_ANTENNE_2:
                                {
                                    if (setCommand(Ant_2, Commands.CMD_ANT) == 0)
                                    {
                                        s32SetCommandFaults_g++;
                                    }

                                    stepState.Invoke(controlStep);

                                    Thread.Sleep(500);
                                    controlStep = ControlSteps.SET_ANTENNE_3;
                                    performStep = false;
                                }
                                break;
                            case ControlSteps.SET_ANTENNE_3:
                                {
                                    if (setCommand(Ant_3, Commands.CMD_ANT) == 0)
                                    {
                                        s32SetCommandFaults_g++;
                                    }

                                    stepState.Invoke(controlStep);

                                    Thread.Sleep(500);
                                    // After the third antenna the steering state follows, so
                                    // steering alternates with antenna 2 and 3 selections.
                                    controlStep = ControlSteps.SET_WALL_STEER;
                                    performStep = false;
                                }
                                break;
                        }
                        // Counts the state just run, so positions bounds the number of states, not
                        // the number of motor positions.
                        revChamberParam.actualposition++;
                    }
                }
                else
                {
                    // A reset runs only while no step is pending: it resends the full Init_2
                    // sequence and then reports GO_HOME.
                    if (ChamberGoHome)
                    {
                        if (setCommand(Init_2, Commands.CMD_Init_2) == 0)
                        {
                            s32SetCommandFaults_g++;
                        }
                        ChamberGoHome = false;
                        stepState.Invoke(ControlSteps.GO_HOME);
                    }
                }
            }
            threadIsRunning = false;
        }

        //***** old Version *****//
        private void ChamberThreadV1()
        {
            // Picks the state from the remainder of actualposition divided by 2 + AntCount, cast
            // to ControlSteps, so the enum's numeric values set the order. It raises no stepState
            // event, so callers watch ChamberBusy instead.
            threadIsRunning = true;

            while (ThreadRunning)
            {
                if (PortHandle == null && ChamberPort != "")
                {
                    try
                    {
                        PortHandle = new SerialPort(ChamberPort, 57600, Parity.None, 8, StopBits.One);
                        PortHandle.DataReceived += port_OnReceive;
                        PortHandle.Open();
                    }
                    catch (Exception e)
                    {
                        String text = "Serial Ports is not available: exception occures";
                        String caption = "Communication error";
                        MessageBox.Show(text + e, caption);
                        PortHandle.DataReceived -= port_OnReceive;
                        PortHandle.Dispose();
                        PortHandle = null;
                        ThreadRunning = false;
                        return;
                    }

                    if (setCommand(Init_2, Commands.CMD_Init_2) == 0)
                    {
                        s32SetCommandFaults_g++;
                    }

                }
                if (!PortHandle.IsOpen)
                {
                    PortHandle.DataReceived += port_OnReceive;
                    PortHandle.Open();
                    if (setCommand(Init_2, Commands.CMD_Init_2) == 0)
                    {
                        s32SetCommandFaults_g++;
                    }
                }

                if (performStep && (PortHandle != null))
                {
                    if (revChamberParam.actualposition < revChamberParam.positions)
                    {
                        // With AntCount 3 the remainder runs 0 to 4 and repeats; a remainder that
                        // matches no case sends nothing but still counts as a position.
                        int modulo = revChamberParam.actualposition % (2 + AntCount);
                        switch ((ControlSteps)modulo)
                        {
                            case ControlSteps.SET_WALL_STEER:
                                {
                                    // Unlike ChamberThreadV2, this checks the ends before moving,
                                    // and ceiling and wall always move together.
                                    if (revChamberParam.SteererPositionCeiling >= revChamberParam.ceilingSteps) { revChamberParam.dir_celling = -1; }
                                    if (revChamberParam.SteererPositionCeiling <= 0) { revChamberParam.dir_celling = 1; }

                                    if (revChamberParam.SteererPositionWall >= revChamberParam.wallSteps) { revChamberParam.dir_wall = -1; }
                                    if (revChamberParam.SteererPositionWall <= 0) { revChamberParam.dir_wall = 1; }

                                    revChamberParam.SteererPositionCeiling += revChamberParam.SteererStepSizeCeiling * revChamberParam.dir_celling;
                                    revChamberParam.SteererPositionWall += revChamberParam.SteererStepSizeWall * revChamberParam.dir_wall;

                                    if (setCommand(MoveX, Commands.CMD_Move_X) == 0)
                                    {
                                        s32SetCommandFaults_g++;
                                    }
                                    if (setCommand(MoveY, Commands.CMD_Move_Y) == 0)
                                    {
                                        s32SetCommandFaults_g++;
                                    }

                                    Thread.Sleep(2000);
                                }
                                break;
                            case ControlSteps.SET_TURN_TABLE:
                                {

                                    if (revChamberParam.SteererPositionTurnTable >= revChamberParam.turnTableSteps) { revChamberParam.dir_turn = -1; }
                                    if (revChamberParam.SteererPositionTurnTable <= 0) { revChamberParam.dir_turn = 1; }

                                    revChamberParam.SteererPositionTurnTable += revChamberParam.SteererStepSizeTurnTable * revChamberParam.dir_turn;

                                    if (setCommand(MoveZ, Commands.CMD_Move_Z) == 0)
                                    {
                                        s32SetCommandFaults_g++;
                                    }

                                    Thread.Sleep(2000);
                                }
                                break;
                            case ControlSteps.SET_ANTENNE_1:
                                {
                                    if (setCommand(Ant_1, Commands.CMD_ANT) == 0)
                                    {
                                        s32SetCommandFaults_g++;
                                    }

                                    Thread.Sleep(500);
                                }
                                break;
                            case ControlSteps.SET_ANTENNE_2:
                                {
                                    if (setCommand(Ant_2, Commands.CMD_ANT) == 0)
                                    {
                                        s32SetCommandFaults_g++;
                                    }

                                    Thread.Sleep(500);
                                }
                                break;
                            case ControlSteps.SET_ANTENNE_3:
                                {
                                    if (setCommand(Ant_3, Commands.CMD_ANT) == 0)
                                    {
                                        s32SetCommandFaults_g++;
                                    }

                                    Thread.Sleep(500);
                                }
                                break;
                        }
                        revChamberParam.actualposition++;
                    }
                    // Cleared whether or not a state ran, so a request made after the last
                    // position is dropped.
                    performStep = false;
                }
                else
                {
                    // Resends Init_2 but raises no event, unlike ChamberThreadV2.
                    if (ChamberGoHome)
                    {
                        if (setCommand(Init_2, Commands.CMD_Init_2) == 0)
                        {
                            s32SetCommandFaults_g++;
                        }
                        ChamberGoHome = false;
                    }
                }
            }
            threadIsRunning = false;
        }

        /// <summary>
        /// Starts only once a successful Init has set ChamberPort; performStep is cleared so the
        /// new thread does not carry out a request left from before.
        /// </summary>
        public void chamberStart(SequenceVersion sequenceVersion_p)
        {
            if (ChamberPort != "")
            {
                if (thread == null)
                {
                    
                    switch (sequenceVersion_p)
                    {
                        case SequenceVersion.V1:
                            thread = new Thread(ChamberThreadV1);
                            break;
                        case SequenceVersion.V2:
                            thread = new Thread(ChamberThreadV2);
                            break;
                    }

                    performStep = false;
                    ThreadRunning = true;
                    thread.Start();
                }
                else
                {
                    // Stops the running thread by clearing its loop flag and waiting until it
                    // reports it has finished or has died; PortHandle is kept, so an open port
                    // skips Init_2 on restart.
                    ThreadRunning = false;
                    Thread.Sleep(50);
                    while (threadIsRunning && thread.IsAlive)
                    {
                        Thread.Sleep(10);
                    }

                    switch (sequenceVersion_p)
                    {
                        case SequenceVersion.V1:
                            thread = new Thread(ChamberThreadV1);
                            break;
                        case SequenceVersion.V2:
                            thread = new Thread(ChamberThreadV2);
                            break;
                    }

                    performStep = false;
                    ThreadRunning = true;
                    thread.Start();
                }
            }
        }

         /// <summary>
         /// Probes one named port and returns true only if all four Init_1 replies match; the port
         /// is closed again and ChamberPort is set for chamberStart.
         /// </summary>
         public bool Init(string PortName)
        {
            // Prepare returns true on error, so a bad configuration makes Init return false.
            if (Prepare()) { return false; }

            // Resets the steerer positions to 0 but not actualposition, which only
            // ResetChamberPosition clears.
            buffer = new List<byte>();
            revChamberParam.SteererPositionCeiling = 0;
            revChamberParam.SteererPositionWall = 0;
            revChamberParam.SteererPositionTurnTable = 0;

            try
            {
                command = Commands.CMD_Init_1;
                PortHandle = new SerialPort(PortName, 57600, Parity.None, 8, StopBits.One);
                PortHandle.DataReceived += port_OnReceive;
                PortHandle.Open();
                // Spins until SerialPort reports the port open.
                do
                {

                } while (PortHandle.IsOpen == false);

                // Stops at the first reply that does not match; each frame gets a fixed 300 ms
                // before its reply is checked.
                for (int index = 0; index < Init_1.Length; index++)
                {
                    PacketEnds = false;
                    PortHandle.Write(Init_1[index], 0, Init_1[index].Length);
                    Thread.Sleep(300);
                    if (checkResponce(Init_1_Respoonce[index]) == false)
                    {
                        ResponceOk = false;
                        break;
                    }
                    ResponceOk = true;
                }
                // The port is closed and the handler removed whether or not the probe matched; the
                // worker thread reopens it.
                PortHandle.DiscardInBuffer();
                PortHandle.Close();
                PortHandle.DataReceived -= port_OnReceive;

                // Any exception, such as a missing port, is swallowed and leads to false.
                if (ResponceOk == true)
                {
                    ChamberPort = PortName;
                    command = Commands.IDLE;               
                    return true;
                }
            }
            catch (Exception)
            {

            }
         return false;
        }

        /// <summary>
        /// Tries every name from SerialPort.GetPortNames in order and takes the first port whose
        /// four replies match; portHandle receives that closed SerialPort, or stays null.
        /// </summary>
        public bool Init(ref SerialPort portHandle)
        {
            if(Prepare()) { return false; }
            string[] ports = SerialPort.GetPortNames();
            buffer = new List<byte>();
            revChamberParam.SteererPositionCeiling = 0;
            revChamberParam.SteererPositionWall = 0;
            revChamberParam.SteererPositionTurnTable = 0;
            // ChamberPort is cleared first, so a scan that finds nothing also keeps chamberStart
            // from starting a thread.
            portHandle = null;
            ChamberPort = "";

            for (int i = 0; i < ports.Length; i++)
            {
                try
                {
                    command = Commands.CMD_Init_1;
                    PortHandle = new SerialPort(ports[i],57600, Parity.None, 8, StopBits.One);
                    PortHandle.DataReceived += port_OnReceive;
                    PortHandle.Open();
                    do
                    {

                    } while (PortHandle.IsOpen == false);

                   for(int index = 0; index < Init_1.Length; index++)
                   { 
                        PacketEnds = false;
                        PortHandle.Write(Init_1[index], 0, Init_1[index].Length);
                        Thread.Sleep(300);
                        if (checkResponce(Init_1_Respoonce[index]) == false)
                        {
                            ResponceOk = false;
                            break;
                        }
                        ResponceOk = true;
                    }
                    PortHandle.DiscardInBuffer();
                    PortHandle.Close();
                    PortHandle.DataReceived -= port_OnReceive;

                    // A port that throws or answers wrongly is skipped and the scan continues with
                    // the next name.
                    if (ResponceOk == true)
                    {
                        ChamberPort = ports[i];
                        command = Commands.IDLE;
                        portHandle = PortHandle;
                        return true;
                    }
                }
                catch (Exception)
                {

                }
            }

            // Shown only after every port has failed.
            MessageBox.Show("Revebration Chamber is not found");
            return false;
        }

        /// <summary>
        /// True only if a terminator has arrived and the whole buffer equals the expected frame
        /// byte for byte, so extra bytes or two frames in one buffer fail.
        /// </summary>
        private bool checkResponce(byte[] dataToCheck)
        {
            bool retcode = false;
            // Mono never raises DataReceived: take what has arrived
            if (PortHandle.BytesToRead > 0)
            {
                // Passes a null event argument, which port_OnReceive does not read.
                port_OnReceive(PortHandle, null);
            }
                
            //Receivd an packet
            if((buffer.Count > 0) && PacketEnds)
            {
                retcode = System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(buffer.ToArray(), dataToCheck);
            }
            // Cleared on every call, match or not, so bytes arriving after this are compared
            // against the next expected frame.
            buffer.Clear();
            return retcode;
        }

        /// <summary>
        /// Static, so it writes to the shared buffer for any port; it runs on the serial event
        /// thread or is called directly from checkResponce.
        /// </summary>
        private static void port_OnReceive(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort port = (SerialPort)sender;
            // Reads only what has arrived so far; a reply split over several events is joined in
            // the buffer.
            byte[] indata = new byte[port.BytesToRead];
            port.Read(indata, 0, indata.Length);
            // Every byte is kept, including any after the terminator; only EndOfBlock sets
            // PacketEnds.
            for(int index = 0; index < indata.Length;index++)
            {
                //detect packet end
                if (indata[index] == EndOfBlock[0])
                {
                    buffer.Add(indata[index]);
                    PacketEnds = true;
                }
                else
                {
                    buffer.Add(indata[index]);
                }
            }
        }
       
        /// <summary>
        /// True once every state of the sequence has run; Step() checks it before accepting a
        /// request.
        /// </summary>
        public bool Completed()
        {
            if (revChamberParam.actualposition >= revChamberParam.positions)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Steerer positions are left as they are; only the state counter goes back to 0, and the
        /// worker thread resends Init_2 when no step is pending.
        /// </summary>
        public void ResetChamberPosition()
        {
            revChamberParam.actualposition = 0;
            ChamberGoHome = true;
        }

        /// <summary>
        /// Returns false if the sequence is finished or a step is still pending, otherwise flags
        /// one state for the worker thread and returns true; callers wait for ChamberBusy to drop,
        /// or for stepState, before the next call.
        /// </summary>
        public bool Step()
        {
            if (Completed())
            {
                return false;
            }

            if (performStep == true)
            {
                return false;
            }
            else
            {
                performStep = true;
            }
            return true;
        }

        /// <summary>
        /// Returns 1 when every reply matched and 0 at the first mismatch; callers add 1 to the
        /// fault counter on 0. Each frame waits a fixed 300 ms before its reply is checked.
        /// </summary>
        private int setCommand(byte[][] cmd_data, Commands cmd)
        {

            int size = cmd_data.Length;
            // All commands except Init_2 hold back their last frame for the final switch, e.g.
            // MoveX has 3 entries, so the loop sends entries 0 and 1 and checks Move_X_Resonce[0]
            // and [1].
            if (cmd != Commands.CMD_Init_2) { size--; }
            for (int index = 0; index < size; index++)
            {
                PacketEnds = false;
                PortHandle.Write(cmd_data[index], 0, cmd_data[index].Length);

                Thread.Sleep(300);
                switch (cmd)
                {
                    case Commands.CMD_Move_X:
                        {
                            if (checkResponce(Move_X_Resonce[index]) == false)
                            {
                                return 0;
                            }
                        }
                        break;
                    case Commands.CMD_Move_Y:
                        {
                            if (checkResponce(Move_Y_Resonce[index]) == false)
                            {
                                return 0;
                            }
                        }
                        break;
                    case Commands.CMD_Move_Z:
                        {
                            if (checkResponce(Move_Z_Resonce[index]) == false)
                            {
                                return 0;
                            }

                        }
                        break;
                    case Commands.CMD_ANT:
                        {
                            if (checkResponce(Ant_Responce) == false)
                            {
                                return 0;
                            }
                        }
                        break;
                    case Commands.CMD_Init_2:
                        {
                            if (checkResponce(Init_2_Responce[index]) == false)
                            {
                                return 0;
                            }
                        }
                        break;
                    // Commands without a reply table return 0 right after their first frame is
                    // written.
                    default:
                        return 0;
                }

            }

            // Sends the held-back frame: moves add the axis position as ASCII digits, and antenna
            // commands send it unchanged.
            switch (cmd)
            {
                case Commands.CMD_Move_X:
                    {
                        // E.g. a ceiling position of 35200 gives the MoveX prefix, the five digit
                        // bytes of "35200" and EndOfBlock, checked against the last Move_X_Resonce
                        // entry.
                        byte[] payload = Combine(cmd_data[cmd_data.Length - 1], System.Text.Encoding.ASCII.GetBytes(revChamberParam.SteererPositionCeiling.ToString()), EndOfBlock);
                        PortHandle.Write(payload, 0, payload.Length);

                        Thread.Sleep(300);
                        if (checkResponce(Move_X_Resonce[cmd_data.Length - 1]) == false)
                        {
                            return 0;
                        }
                    }
                    break;
                case Commands.CMD_Move_Y:
                    {
                        byte[] payload = Combine(cmd_data[cmd_data.Length - 1], System.Text.Encoding.ASCII.GetBytes(revChamberParam.SteererPositionWall.ToString()), EndOfBlock);
                        PortHandle.Write(payload, 0, payload.Length);

                        Thread.Sleep(300);
                        if (checkResponce(Move_Y_Resonce[cmd_data.Length - 1]) == false)
                        {
                            return 0;
                        }
                    }
                    break;
                case Commands.CMD_Move_Z:
                    {
                        byte[] payload = Combine(cmd_data[cmd_data.Length - 1], System.Text.Encoding.ASCII.GetBytes(revChamberParam.SteererPositionTurnTable.ToString()), EndOfBlock);
                        PortHandle.Write(payload, 0, payload.Length);

                        Thread.Sleep(300);
                        if (checkResponce(Move_Z_Resonce[cmd_data.Length - 1]) == false)
                        {
                            return 0;
                        }
                    }
                    break;
                // Ant tables have 2 entries, so the loop has sent only the first and this sends
                // the second.
                case Commands.CMD_ANT:
                    {
                        PortHandle.Write(cmd_data[cmd_data.Length - 1], 0, cmd_data[cmd_data.Length - 1].Length);
                        Thread.Sleep(300);
                        if (checkResponce(Ant_Responce) == false)
                        {
                            return 0;
                        }
                    }
                    break;
                // All 24 Init_2 frames were already sent and checked in the loop, which takes at
                // least 7.2 seconds.
                case Commands.CMD_Init_2:
                    break;
                default:
                    return 0;
            }

            return 1;
        }
    }

   
}
