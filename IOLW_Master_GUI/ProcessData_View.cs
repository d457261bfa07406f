/*
 * Lets a user read and write the process data of one port through the SMILib held in coLib_m,
 * taking the port number from the port spinner. Reads all pass through boReadData, which the Read
 * button or the cyclic timer calls and which draws the returned ArgBlock into the input pane,
 * status boxes and, for combined blocks, the output pane and OE box. Writes parse the output pane
 * as hex and send it with the OE flag. A second pair of handlers reads and writes a single IQ
 * state byte behind a two-byte address. Results and errors go to log_richTextBox_m, which the host
 * must assign, with coLib_m, before any handler runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using IOLM_SMI;

namespace IOLW_Master_GUI
{
    public partial class ProcessData_View : UserControl
    {

        public delegate void printArgBlockDel_m(ArgBlock coArgBlock_p);

        /// <summary>
        /// Shared log owned by the host; every handler appends to it, so it must not be null when a
        /// control fires.
        /// </summary>
        public RichTextBox log_richTextBox_m;
        public SMILib coLib_m;
        public printArgBlockDel_m printArgBlock_m;

        public ProcessData_View()
        {
            InitializeComponent();
        }

        private void ProcessData_View_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns false on a library error or an unexpected block type; the timer handler relies
        /// on that false to stop cyclic reading.
        /// </summary>
        private bool boReadData()
        {
            ArgBlock coArgBlock = null;

            IOL_EErrorType tErr = coLib_m.PDInOut((int)PdPort_numericUpDown.Value, out coArgBlock);

            if (tErr != IOL_EErrorType.IOLS_ERR_NONE)
            {
                log_richTextBox_m.AppendText("Read Process data failed with error " + tErr.ToString() + "\n");
                return false;
            }

            // Only pure input blocks and combined in/out blocks are rendered, because
            // writeRichTextBoxCyclicInputData only knows how to cast those two.
            if(coArgBlock.eArgBlockID != IOLM_SMI_EArgBlockID.IOLM_SMI_PD_IN_ID &&
               coArgBlock.eArgBlockID != IOLM_SMI_EArgBlockID.IOLM_SMI_PD_INOUT_ID)
            {
                log_richTextBox_m.AppendText("Read Process data failed. - Wrong ArgBlock ID received. ID = " + coArgBlock.eArgBlockID.ToString() + "\n");
                return false;
            }

            writeRichTextBoxCyclicInputData(coArgBlock);

            return true;
        }

        private void PdRead_button_Click(object sender, EventArgs e)
        {
            if(boReadData())
            {
                log_richTextBox_m.AppendText("Process data read\n");
            }
        }

        /// <summary>
        /// Renders bytes as two-digit hex separated by spaces, with one extra space after every
        /// eighth byte and a line break every sixteenth. For 17 bytes, bytes 07 and 08 are
        /// separated by two spaces, and byte index 16 lands on a new line as " \r\n 10", so that
        /// line starts with a space. Null or empty input gives "".
        /// </summary>
        private string arrayToString(byte[] data_p)
        {
            string sout = "";

            if (data_p != null)
            {
                for (int i = 0; i < data_p.Count(); i++)
                {
                    if (i % 8 == 0 && i != 0)
                    {
                        sout += " ";
                    }

                    if (i % 16 == 0 && i != 0)
                    {
                        sout += "\r\n";
                    }

                    if (i != 0)
                    {
                        sout += " ";
                    }

                    sout += String.Format("{0:X02}", data_p[i]);
                }
            }

            return sout;
        }

        /// <summary>
        /// The PQI byte is loaded into a fresh IOLM_SMI_COPQI so its flags can drive the three
        /// status checkboxes.
        /// </summary>
        private void writeRichTextBoxCyclicInputData(ArgBlock coArgBlock_p)
        {
            var coIOLM_SMI_COPQI = new IOLM_SMI_COPQI();
            
            PdIn_richTextBox.Clear();

            byte[] au8Data = null;

            if (coArgBlock_p.eArgBlockID == IOLM_SMI_EArgBlockID.IOLM_SMI_PD_IN_ID)
            {
                var coArgBlockPDIn = (ArgBlockPDIn)coArgBlock_p;

                au8Data = coArgBlockPDIn.au8Data;

                coIOLM_SMI_COPQI.u8Pqi = coArgBlockPDIn.u8PQI;
            }
            else if(coArgBlock_p.eArgBlockID == IOLM_SMI_EArgBlockID.IOLM_SMI_PD_INOUT_ID)
            {
                var coArgBlockPDInOut = (ArgBlockPDInOut)coArgBlock_p;

                au8Data = coArgBlockPDInOut.au8DataIn;

                coIOLM_SMI_COPQI.u8Pqi = coArgBlockPDInOut.u8PQI;

                // Any non-zero OE byte counts as set.
                if(coArgBlockPDInOut.u8OE == 0)
                {
                    OE_checkBox.Checked = false;
                }
                else
                {
                    OE_checkBox.Checked = true;
                }

                PdOut_richTextBox.Text = arrayToString(coArgBlockPDInOut.au8DataOut);
            }

            // For a block of any other type au8Data stays null, so the pane ends up empty.
            PdIn_richTextBox.Text = arrayToString(au8Data);

            DevCom_checkBox.Checked = coIOLM_SMI_COPQI.boDevCom;
            DevErr_checkBox.Checked = coIOLM_SMI_COPQI.boDevErr;
            PQ_checkBox.Checked     = coIOLM_SMI_COPQI.boPQ;
        }

        private void PdWrite_button_Click(object sender, EventArgs e)
        {
            IOL_EErrorType tErr = IOL_EErrorType.IOLS_ERR_NONE;

            ArgBlockPDOut coArgBlock = new ArgBlockPDOut();

            byte[] au8Data = null;

            // A null result is the only sign that the text could not be read as hex.
            HelperFuntions.stringToHexByteArray(PdOut_richTextBox.Text, out au8Data);

            if(au8Data == null)
            {
                log_richTextBox_m.AppendText("Text is not in HEX - Format...\n");
                return;
            }

            coArgBlock.u8OE = (byte)(OE_checkBox.Checked ? 1 : 0);

            coArgBlock.au8Data = au8Data;

            tErr = coLib_m.PDOut((int)PdPort_numericUpDown.Value, coArgBlock);

            if (tErr != IOL_EErrorType.IOLS_ERR_NONE)
            {
                log_richTextBox_m.AppendText("Write Process data failed with error " + tErr.ToString() + "\n");
                return;
            }

            log_richTextBox_m.AppendText("Process Data written\n");
        }

        private void AutoTime_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Applies the new period at once, even while the timer runs; the spinner's range of 10
            // to 5000 keeps the interval positive.
            CyclicRead_Timer.Interval = (int)AutoTime_numericUpDown.Value;
        }

        private void Auto_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if(Auto_checkBox.Checked == true) {
                // The interval is reloaded before each start so the timer uses the spinner's
                // current value.
                CyclicRead_Timer.Interval = (int)AutoTime_numericUpDown.Value;
                CyclicRead_Timer.Start();
            }
            else {
                CyclicRead_Timer.Stop();
            }
        }

        private void CyclicReadTimer_Tick(object sender, EventArgs e)
        {
            // Re-enters itself on the UI thread if called from another thread, since it touches
            // controls.
            if(this.InvokeRequired)
            {
                Invoke(new EventHandler(CyclicReadTimer_Tick), new object[] {sender, e});
                return;
            }
            
            if(boReadData() == false)
            {
                // Unchecking fires Auto_checkBox_CheckedChanged, which stops the timer, so one
                // failed read ends the cyclic polling.
                Auto_checkBox.Checked = false;
            }
        }

        private void PdIQWrite_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            IOL_EErrorType tErr = IOL_EErrorType.IOLS_ERR_NONE;
            // Layout is two address bytes, high byte first, then one state byte.
            byte[]         au8IQData = {0,0,0};
            short          i16Addr = 0x1FFF; // Initial addr

            for (byte u8Byte = 0; u8Byte < 2; u8Byte++)
            {
                // Reveresed order ageinst Initial value, because low byte have to be gotton first and then have to be written to 0-7 Bit
                au8IQData[1 - u8Byte] = (byte)HelperFuntions.GetBits(i16Addr, 8 * u8Byte, 8);
            }

            // The state byte is 1 when the box is checked and 0 otherwise.
            au8IQData[2] = (byte)(PdIQWrite_checkBox.Checked ? 0x01 : 0x00);

            tErr = coLib_m.PDOutIQ((int)PdPort_numericUpDown.Value, au8IQData);

            if (tErr != IOL_EErrorType.IOLS_ERR_NONE)
            {
                log_richTextBox_m.AppendText("Write Process data IQ failed with error " + tErr.ToString() + "\n");
                return;
            }

            log_richTextBox_m.AppendText("Process Data IQ written\n");
        }

        private void PdIQRead_button_Click(object sender, EventArgs e)
        {
            byte[] au8IQData = null;

            IOL_EErrorType tErr = coLib_m.PDInIQ((int)PdPort_numericUpDown.Value, out au8IQData);

            if (tErr != IOL_EErrorType.IOLS_ERR_NONE)
            {
                log_richTextBox_m.AppendText("Read Process data IQ failed with error " + tErr.ToString() + "\n");
                return;
            }

            // Fewer than three bytes cannot hold the address and the state, so the reply is
            // rejected before indexing.
            if(au8IQData.Length < 3)
            {
                log_richTextBox_m.AppendText("Read Process data IQ failed. - Empty ArgBlock received\n");
                return;
            }

            // Rebuilds the address high byte first, e.g. bytes 0x1F, 0xFE give 0x1FFE.
            var u16Adress = (UInt16)((au8IQData[0] << 8) | au8IQData[1]);

            if(u16Adress != 0x1FFE)
            {
                log_richTextBox_m.AppendText("Read Process data IQ failed. - Wrong ArgBlock ID received. ID = " + Convert.ToString(HelperFuntions.Endian16(u16Adress), 16) + "\n");
                return;
            }

            // Only exactly 0x01 counts as on; any other state value clears the box.
            if(au8IQData[2] == 0x01)
            {
                PdIQRead_checkBox.Checked = true;
            }
            else
            {
                PdIQRead_checkBox.Checked = false;
            }
        }
    }
}
