/*
 * Reads and writes FS process data for the port selected in PdPort_numericUpDown through the
 * SMILib in coLib_m, and reports every outcome to log_richTextBox_m. The owner must set both
 * fields before any handler runs, because the handlers use them without null checks. The Read
 * button and the timer tick both go through boReadFsData, which checks the received block before
 * filling the hex view and status boxes. When Auto is checked, a failed timed read unchecks it,
 * which stops the timer. Writes pack the hex text and two flags into a block, and a separate
 * button dumps combined in/out data to the log.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IOLM_SMI;

namespace IOLW_Master_GUI
{
    public partial class FS_ProcessData_View : UserControl
    {
        public delegate void printArgBlockDel_m(ArgBlock coArgBlock_p);

        public RichTextBox log_richTextBox_m;

        public SMILib coLib_m;

        public printArgBlockDel_m printArgBlock_m;

        #region functions

        #region constructor
        public FS_ProcessData_View()
        {
            InitializeComponent();
        }
        #endregion

        #region load form
        private void FS_ProcessData_View_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region Read Fs Data
        /// <summary>
        /// Returns true only when the library call succeeds, the block has at least two bytes and
        /// its ID in bytes 0 and 1 is 0xB101. Each failure logs its reason and returns false
        /// without changing the display.
        /// </summary>
        private bool boReadFsData()
        {
            byte[] abPdIn;

            IOL_EErrorType tResult;
            tResult = coLib_m.FSPDIn((int)PdPort_numericUpDown.Value, out abPdIn);

            if (tResult != IOL_EErrorType.NOERROR)
            {
                log_richTextBox_m.AppendText("Read FS Process data failed with error " + tResult.ToString() + "\n");
                return false;
            }

            // Min lenght of the result = ArgBlockHead.
            if (abPdIn.Length < 2)
            {
                log_richTextBox_m.AppendText("Read FS process data failed. - Empty ArgBlock received" + "\n");
                return false;
            }

            // Check received ID.
            ushort u16ArgBlockId = (ushort)((abPdIn[0] << 8) | (abPdIn[1]));

            // The ID is read big-endian: bytes B1 01 give 0xB101 and pass, while bytes 01 B1 give
            // 0x01B1 and are rejected.
            if (u16ArgBlockId != 0xB101)
            {
                log_richTextBox_m.AppendText("Read FS process data failed. - Wrong ArgBlock ID received. ID = " + Convert.ToString(HelperFuntions.Endian16(u16ArgBlockId), 16) + "\n");
                return false;
            }

            writeRichTextBoxCyclicInputData(abPdIn);

            return true;
        }

        private void PdRead_button_Click(object sender, EventArgs e)
        {
            if (boReadFsData())
            {
                log_richTextBox_m.AppendText("FS process data read" + "\n");
            }
        }

        // Write the cyclic input data on the RichTextBox.
        private void writeRichTextBoxCyclicInputData(byte[] au8PdIn_p)
        {
            // Spacing follows the absolute index i, not the offset into the data. Bytes 6 and 7
            // come first, a gap goes before byte 8 and a break before byte 16. The first row
            // therefore holds ten bytes and later rows hold sixteen.
            string sNewInhalt = "";

            PdIn_richTextBox.Clear();

            // data begins at index 6.
            for (int i = 6; i < au8PdIn_p.Count(); i++)
            {
                // after every 8 byte a space...
                if (((i % 8) == 0) && (i != 0))
                {
                    sNewInhalt += "  ";
                }
                // after every 16 byte a new row.
                if (((i % 16) == 0) && (i != 0))
                {
                    // At multiples of 16 the two-space gap has already been added, so each line
                    // ends with that gap before the break.
                    sNewInhalt += "\r\n";
                }

                sNewInhalt += " " + string.Format("{0:X02}", (au8PdIn_p[i]));
            }

            PdIn_richTextBox.Text = sNewInhalt;

            // A box is checked only when its byte equals exactly 1, so any other nonzero value
            // shows as unchecked.
            SDset_checkBox.Checked = (au8PdIn_p[2] == 1);
            Faults_checkBox.Checked = (au8PdIn_p[3] == 1);
            OpAckReq_checkBox.Checked = (au8PdIn_p[4] == 1);
        }

        #endregion Read Fs Data

        #region Write FS Data
        /// <summary>
        /// Builds the block as 0xB102 big-endian in bytes 0 and 1, the Set SD flag in byte 2, the
        /// Acknowledge flag in byte 3, the data length in byte 4 and the data from byte 5 on. Three
        /// data bytes give an 8-byte block: B1 02, flag, flag, 03, then the data.
        /// </summary>
        private void PdWrite_button_Click(object sender, EventArgs e)
        {
            IOL_EErrorType tResult;

            UInt16 u16argBlockId = 0xB102;

            byte[] abTempByte;
            HelperFuntions.stringToHexByteArray(PdOut_richTextBox.Text, out abTempByte);
            // A null result means the text could not be parsed as hex, so nothing is sent.
            if (abTempByte == null)
            {
                log_richTextBox_m.AppendText("Text is not in HEX - Format..." + "\n");
                return;
            }

            byte[] abPdOut = new byte[2+abTempByte.Count()+3];  // ArgBlockId, Set SD,  Acknowledge, Size, PDData

            abPdOut[0] = (byte)(HelperFuntions.GetBits(u16argBlockId, 8, 8));
            abPdOut[1] = (byte)(HelperFuntions.GetBits(u16argBlockId, 0, 8));
            abPdOut[2] = SetSD_checkBox.Checked ? (byte)1 : (byte)0;
            abPdOut[3] = OpAck_checkBox.Checked ? (byte)1 : (byte)0;
            abPdOut[4] = (byte)abTempByte.Count();
            abTempByte.CopyTo(abPdOut, 5);

            tResult = coLib_m.FSPDOut((int)PdPort_numericUpDown.Value, abPdOut);

            if (tResult != IOL_EErrorType.NOERROR)
            {
                log_richTextBox_m.AppendText("Write FS process data failed with error " + tResult.ToString() + "\n");
                return;
            }

            log_richTextBox_m.AppendText("FS process Data written" + "\n");
        }

        #endregion

        #region auto read
        private void Auto_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (Auto_checkBox.Checked)
            {
                // The interval is read from the spinner at start. Its range of 10 to 5000 ms keeps
                // the value positive, as Timer.Interval requires.
                CyclicFsRead_Timer.Interval = (int)AutoTime_numericUpDown.Value;
                CyclicFsRead_Timer.Start();
            }
            else
            {
                CyclicFsRead_Timer.Stop();
            }
        }

        private void AutoTime_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // This applies a new value to a running timer at once; while the timer is stopped, it
            // sets the interval used at the next start.
            CyclicFsRead_Timer.Interval = (int)AutoTime_numericUpDown.Value;
        }

        private void CyclicFsRead_Tick(object sender, EventArgs e)
        {
            // This moves the call onto the control's thread if it is ever invoked from another
            // thread, so the controls are only touched from the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(CyclicFsRead_Tick), new object[] { sender, e });
                return;
            }
            else
            {
                if (!boReadFsData())
                {
                    // Unchecking raises CheckedChanged, which stops the timer, so polling ends
                    // after the first failed read.
                    Auto_checkBox.Checked = false;
                }
            }
        }
        #endregion

        #region PD In/Out
        private void PdInOut_button_Click(object sender, EventArgs e)
        {
            IOL_EErrorType tResult;
            ArgBlock pdInOut;

            // Unlike the read path, this call returns a typed ArgBlock that is checked by its enum
            // ID rather than by raw bytes.
            tResult = coLib_m.FSPDInOut((int)PdPort_numericUpDown.Value, out pdInOut);
            if (tResult != IOL_EErrorType.NOERROR)
            {
                log_richTextBox_m.AppendText("Read In/Out Process data failed with error " + tResult.ToString() + "\n");
                return;
            }

            IOLM_SMI_EArgBlockID eArgBlockID = pdInOut.eArgBlockID;
            if (eArgBlockID != IOLM_SMI_EArgBlockID.IOLM_SMI_ARGBLOCK_ID_FSPDINOUT_NOTIFY)
            {
                log_richTextBox_m.AppendText("Read In/Out process data failed. - Wrong ArgBlock ID received. ID = " + Convert.ToString(eArgBlockID) + "\n");
                return;
            }

            // Casting through object lets this compile whatever the static relation between the
            // two types. It succeeds at run time only if the returned block really is an
            // ArgBlockFSPDInOut.
            ArgBlockFSPDInOut pdInOutValues = (ArgBlockFSPDInOut)(object)pdInOut;

            log_richTextBox_m.AppendText("PDIn:\n  PQI = " + pdInOutValues.u8PQI.ToString("X") + "\n  Data =");

            for (int i = 0; i < pdInOutValues.au8DataIn.Length; i++)
            {
                // An indented row starts before bytes 0, 16 and 32. Bytes are printed with "X", so
                // values below 0x10 show as a single digit.
                if ((i % 16) == 0)
                {
                    log_richTextBox_m.AppendText("\n    ");
                }
                log_richTextBox_m.AppendText(pdInOutValues.au8DataIn[i].ToString("X") + " ");
            }

            log_richTextBox_m.AppendText("\n\nPDOut:\n OE = " + pdInOutValues.u8OE.ToString("X") + "\n  Data =");

            for (int i = 0; i < pdInOutValues.au8DataOut.Length; i++)
            {
                if ((i % 16) == 0)
                {
                    log_richTextBox_m.AppendText("\n    ");
                }
                log_richTextBox_m.AppendText(pdInOutValues.au8DataOut[i].ToString("X") + " ");
            }
            
            log_richTextBox_m.AppendText("\n\n");
        }
        #endregion
        #endregion
    }
}
