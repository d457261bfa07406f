/*
 * A WinForms user control for reading and writing request data on a device port through an SMILib
 * instance. The host must assign coLib_m and log_richTextBox_m before any button is used, because
 * every handler calls or appends to them directly. A manual read shows the returned bytes as text
 * and as hex. A manual write takes its bytes from the hex box, which is kept in step with a string
 * box by two TextChanged handlers that each rewrite the other box. "Load from File" runs each .prm
 * file in the DevParam folder as a script of W, R and D lines, and saves R results back into that
 * file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IOLM_SMI;

namespace IOLW_Master_GUI
{
    public class RequestData_View : UserControl
    {
        /// <summary>
        /// Log box supplied by the host; each read, write and file step appends a status line here.
        /// </summary>
        public RichTextBox log_richTextBox_m;
        /// <summary>
        /// Library instance used for every DeviceRead and DeviceWrite call in this control; it
        /// stays null until the host sets it.
        /// </summary>
        public IOLM_SMI.SMILib coLib_m = null;
        public delegate void printArgBlockDel_m(ArgBlock coArgBlock_p);
        public printArgBlockDel_m printArgBlock_m;

        public RequestData_View()
        {
            InitializeComponent();
            // Set after InitializeComponent, which creates this control and gives it a Maximum of
            // 65535; setting it before would touch a null field.
            OrdIndex_numericUpDown.Value = 24;
        }

        /// <summary>
        /// Reads the address chosen in the Port, Index and Sub-Index controls. On a library error
        /// it logs the error and returns, leaving the read views as they were. On success it logs
        /// "Read OK" and fills both read views from the returned block.
        /// </summary>
        private void OrdRead_button_Click(object sender, EventArgs e)
        {
            IOL_EErrorType eError_l;
            ArgBlockOnRequestData oArgBlock = new ArgBlockOnRequestData();

            // The designer limits Index to 65535 and Sub-Index to 255, so these casts never
            // truncate.
            oArgBlock.u16Index = (ushort)OrdIndex_numericUpDown.Value;
            oArgBlock.u8Subindex = (byte)OrdSubIndex_numericUpDown.Value;
            oArgBlock.eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_READREQUESTDATA;

            ArgBlock coArgBlock_l;
            eError_l = coLib_m.DeviceRead((int)OrdPort_numericUpDown.Value, oArgBlock, out coArgBlock_l);
            if (eError_l != IOL_EErrorType.IOL_EVENT_NOERROR)
            {
                log_richTextBox_m.AppendText("Read Request data failed with error " + eError_l.ToString() + "\n");
                return;
            }
            else
            {
                log_richTextBox_m.AppendText("Read OK\n");
            }

            // The cast below is only valid for request-data blocks, so it is limited to these two
            // IDs; a block with any other ID is logged as OK but nothing is displayed.
            if (coArgBlock_l.eArgBlockID == IOLM_SMI_EArgBlockID.IOLM_SMI_READREQUESTDATA ||
                coArgBlock_l.eArgBlockID == IOLM_SMI_EArgBlockID.IOLM_SMI_WRITEREQUESTDATA)
            {
                ArgBlockOnRequestData oArgBlockRQRead = (ArgBlockOnRequestData)coArgBlock_l;
                writeRichTextBoxOrdData(oArgBlockRQRead.au8Data);
            }
        }

        /// <summary>
        /// Fills the read views: the string box gets the bytes decoded as UTF-8, and the hex box
        /// gets " XX" per byte, with two extra spaces before every 8th byte and a line break before
        /// every 16th. Because offset 16 is also a multiple of 8, 17 bytes give a first line of 8
        /// bytes, two spaces, 8 bytes and two trailing spaces, then a second line holding the last
        /// byte.
        /// </summary>
        private void writeRichTextBoxOrdData(byte[] au8Data_p)
        {
            OrdReadStr_richTextBox.Clear();
            OrdReadHex_richTextBox.Clear();
            string sData = Encoding.UTF8.GetString(au8Data_p);
            OrdReadStr_richTextBox.Text = sData;
            sData = "";
            for (int i = 0; i < au8Data_p.Count(); i++)
            {
                if ((i % 8) == 0 && i != 0)
                {
                    sData += "  ";
                }
                if ((i % 16) == 0 && i != 0)
                {
                    sData += "\r\n";
                }
                sData += String.Format(" {0:X02}", au8Data_p[i]);
            }
            OrdReadHex_richTextBox.Text = sData;
        }

        /// <summary>
        /// Builds the write payload only from the hex box, not the string box. Any token that
        /// Convert.ToByte rejects in base 16 is caught, which covers both "G1" and an out-of-range
        /// token like "100". That aborts with a log line and nothing is sent. An empty box sends a
        /// zero-length array.
        /// </summary>
        private void OrdWrite_button_Click(object sender, EventArgs e)
        {
            IOL_EErrorType eError_l;
            ArgBlockOnRequestData oArgBlock = new ArgBlockOnRequestData();

            // CR and LF become spaces so the multi-line layout made by the string handler splits
            // like plain spaces; runs of spaces still leave empty tokens, which the next line
            // drops. Example: " 41 42\r\n 43" gives {0x41, 0x42, 0x43}.
            String[] hexdata_l = OrdWriteHex_richTextBox.Text.Replace('\r', ' ').Replace('\n', ' ').TrimEnd(' ').Split(' ');
            hexdata_l = hexdata_l.Where(x => !string.IsNullOrEmpty(x)).ToArray();

            byte[] au8data_l = new byte[hexdata_l.Length];

            for (int i = 0; i < au8data_l.Count(); i++)
            {
                try
                {
                    if (hexdata_l[i] != "") au8data_l[i] = Convert.ToByte(hexdata_l[i], 16);
                }
                catch
                {
                    log_richTextBox_m.AppendText("Text is not in HEX - Format...\n");
                    return;
                }
            }

            oArgBlock.u16Index = (ushort)OrdIndex_numericUpDown.Value;
            oArgBlock.u8Subindex = (byte)OrdSubIndex_numericUpDown.Value;
            oArgBlock.au8Data = au8data_l;
            oArgBlock.eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_WRITEREQUESTDATA;

            eError_l = coLib_m.DeviceWrite((int)OrdPort_numericUpDown.Value, oArgBlock);
            if (eError_l != IOL_EErrorType.IOL_EVENT_NOERROR)
            {
                log_richTextBox_m.AppendText("Write Request data failed with error " + eError_l.ToString() + "\n");
                return;
            }
            else
            {
                log_richTextBox_m.AppendText("Write OK\n");
            }
        }

        /// <summary>
        /// Mirrors the string box into the hex box as UTF-8 bytes in the same " XX" layout as the
        /// read view. A LF byte becomes a line break, and the carret flag stops the 8/16 separators
        /// from being added to the byte right after it. The 8/16 positions count bytes across the
        /// whole text, not per line. Example: "AB\nC" gives " 41 42\r\n 43".
        /// </summary>
        private void OrdWriteStr_richTextBox_TextChanged(object sender, EventArgs e)
        {
            string sdata = "";

            bool carret = false;

            byte[] data = UTF8Encoding.UTF8.GetBytes(OrdWriteStr_richTextBox.Text);

            for (int i = 0; i < data.Count(); i++)
            {
                if (data[i] == 0x0a)
                {
                    sdata += "\r\n";
                    carret = true;
                    continue;
                }
                if ((i % 8) == 0 && i != 0 && !carret) sdata += "  ";
                if ((i % 16) == 0 && i != 0 && !carret) sdata += "\r\n";
                carret = false;
                sdata += String.Format(" {0:X02}", data[i]);
            }

            // The hex handler is detached while Text is set; otherwise it would rewrite the string
            // box, fire this handler again and loop between the two boxes.
            OrdWriteHex_richTextBox.TextChanged -= new EventHandler(OrdWriteHex_richTextBox_TextChanged);
            OrdWriteHex_richTextBox.Text = sdata;
            OrdWriteHex_richTextBox.TextChanged += new EventHandler(OrdWriteHex_richTextBox_TextChanged);
        }

        /// <summary>
        /// Mirrors the hex box back into the string box as UTF-8. A null result from the helper is
        /// treated as a parse failure: the failure is logged and the string box is left unchanged.
        /// </summary>
        private void OrdWriteHex_richTextBox_TextChanged(object sender, EventArgs e)
        {
            byte[] data;
            HelperFuntions.stringToHexByteArray(OrdWriteHex_richTextBox.Text, out data);

            if(data == null)
            {
                log_richTextBox_m.AppendText("Text is not in HEX - Format...\n");
                return;
            }

            // Detached for the same reason as in the string handler: setting Text must not fire
            // the opposite handler.
            OrdWriteStr_richTextBox.TextChanged -= new EventHandler(OrdWriteStr_richTextBox_TextChanged);
            OrdWriteStr_richTextBox.Text = UTF8Encoding.UTF8.GetString(data);
            OrdWriteStr_richTextBox.TextChanged += new EventHandler(OrdWriteStr_richTextBox_TextChanged);
        }

        /// <summary>
        /// Takes character pairs at even offsets, so "0A1B" gives {0x0A, 0x1B}. No separators are
        /// allowed between pairs. An odd length throws on the last Substring, for example "0A1" at
        /// offset 2.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        /// <summary>
        /// One entry per byte value, holding its two uppercase hex digits: the first digit in the
        /// low 16 bits and the second in the high 16 bits. For 0xAB that is 'A' (0x41) plus 'B'
        /// (0x42) shifted up, which gives 0x00420041.
        /// </summary>
        private static readonly uint[] _lookup32 = CreateLookup32();

        private static uint[] CreateLookup32()
        {
            var result = new uint[256];
            for (int i = 0; i < 256; i++)
            {
                string s = i.ToString("X2");
                result[i] = s[0] + ((uint)s[1] << 16);
            }
            return result;
        }

        /// <summary>
        /// Writes three chars per byte (a space and two hex digits) from the lookup table, so
        /// {0x0A, 0xFF} gives " 0A FF". There are no line breaks, and empty input gives "".
        /// </summary>
        private static string ByteArrayToHexViaLookup32(byte[] bytes)
        {
            var lookup32 = _lookup32;
            var result = new char[bytes.Length * 3];
            for (int i = 0; i < bytes.Length; i++)
            {
                var val = lookup32[bytes[i]];
                result[3*i] = ' ';
                result[3*i + 1] = (char) val;
                result[3*i + 2] = (char) (val >> 16);
            }
            return new string(result);
        }

        /// <summary>
        /// Runs a parameter script in place. Tabs and spaces are removed and each line is split on
        /// ';' with empty fields dropped. The first non-empty line is the header. Later lines are
        /// "W;index;subindex;type;value" (write), "R;index;subindex;type" (read) or
        /// "D;milliseconds" (wait). Any exception returns false at once, and lines after the
        /// failing one are left untouched.
        /// </summary>
        private bool loadISDUParamData(ref string[] fileContent_p)
        {
            bool retval = false;

            List<string> dataStrings = new List<string>();

            IOL_EErrorType tmp_eError;
            ArgBlockOnRequestData oArgBlockWrite = new ArgBlockOnRequestData();
            ArgBlockOnRequestData oArgBlockRead = new ArgBlockOnRequestData();

            int countComments = 0;
            int Port = 0;
            ushort Index = 0;
            byte SubIndex = 0;

            string Type = "string";
            byte[] Data = new byte[0];

            for (int i = 0; i < fileContent_p.Length; i++) // parse all lines. Write Data, read and write to file again.
            {
                string santizedData = fileContent_p[i].Replace("\t", string.Empty).Replace(" ", string.Empty);
                dataStrings.Clear();
                dataStrings = santizedData.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                // Counts non-empty lines, so blank lines before the header are skipped (their null
                // first field matches no case). A blank line right after the header re-enters the
                // header branch with no fields and changes nothing.
                if (dataStrings.Count > 0) countComments++;
                if (countComments == 1)                     //read Port
                {
                    // The field after "Port" becomes the port number: "Port;3;" sets Port to 3. If
                    // there is no such field, Port stays 0.
                    bool first = false;
                    foreach (string str in dataStrings)
                    {
                        if (first)
                        {
                            Port = Convert.ToInt32(str);
                            break;
                        }
                        if (str.Equals("Port"))
                            first = true;
                    }
                }
                else
                {
                    try
                    {
                        switch (dataStrings.FirstOrDefault())
                        {
                            case "W":
                                Index = (ushort)Convert.ToInt32(dataStrings[1]);
                                SubIndex = (byte)Convert.ToInt32(dataStrings[2]);
                                Type = dataStrings[3];
                                switch (Type)// based on Data Type, Data is converted into a byte Array.
                                {
                                    case "bool":
                                        Data = new byte[1];

                                        // Only these three spellings give 1; any other value
                                        // writes a single zero byte.
                                        if (dataStrings[4].Equals("true") || dataStrings[4].Equals("True") || dataStrings[4].Equals("TRUE"))
                                            Data[0] = 1;
                                        break;
                                    case "int":
                                        // BitConverter uses the host byte order, so int 258
                                        // becomes 02 01 00 00 on a little-endian machine.
                                        Data = BitConverter.GetBytes(Convert.ToInt32(dataStrings[4]));
                                        break;
                                    case "long":
                                        Data = BitConverter.GetBytes(Convert.ToInt64(dataStrings[4]));
                                        break;
                                    case "float":
                                        // Invariant culture makes "1.5" parse the same whatever
                                        // the system's decimal separator is.
                                        Data = BitConverter.GetBytes(Convert.ToSingle(dataStrings[4], System.Globalization.NumberFormatInfo.InvariantInfo));
                                        break;
                                    case "double":
                                        Data = BitConverter.GetBytes(Convert.ToDouble(dataStrings[4], System.Globalization.NumberFormatInfo.InvariantInfo));
                                        break;
                                    case "hex":
                                        Data = StringToByteArray(dataStrings[4]);
                                        break;
                                    default:
                                        Data = Encoding.ASCII.GetBytes(dataStrings[4]);
                                        break;
                                }

                                oArgBlockWrite.u16Index = Index;
                                oArgBlockWrite.u8Subindex = SubIndex;
                                oArgBlockWrite.au8Data = Data;
                                oArgBlockWrite.eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_WRITEREQUESTDATA;

                                // A Port of 0 means the header gave no port, so the Port control
                                // is used instead.
                                if(Port != 0)
                                    tmp_eError = coLib_m.DeviceWrite((int)Port, oArgBlockWrite);
                                else
                                    tmp_eError = coLib_m.DeviceWrite((int)OrdPort_numericUpDown.Value, oArgBlockWrite);

                                if (tmp_eError != IOL_EErrorType.IOL_EVENT_NOERROR)
                                {
                                    this.log_richTextBox_m.AppendText("Write Request data failed with error " + tmp_eError.ToString() + "\n");
                                }
                                else
                                {
                                    this.log_richTextBox_m.AppendText("Write to port " + Port.ToString() + " on Index: " + Index.ToString() + " and SubIndex: " + SubIndex.ToString() + " OK\n");
                                }
                                break;
                            case "R":
                                Index = (ushort)Convert.ToInt32(dataStrings[1]);
                                SubIndex = (byte)Convert.ToInt32(dataStrings[2]);
                                Type = dataStrings[3];

                                oArgBlockRead.u16Index = Index;
                                oArgBlockRead.u8Subindex = SubIndex;
                                oArgBlockRead.eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_READREQUESTDATA;
                                ArgBlock coArgBlock_l;

                                string data = "";
                                if((int)Port != 0)
                                    tmp_eError = coLib_m.DeviceRead((int)Port, oArgBlockRead, out coArgBlock_l);
                                else
                                    tmp_eError = coLib_m.DeviceRead((int)OrdPort_numericUpDown.Value, oArgBlockRead, out coArgBlock_l);

                                if (tmp_eError != IOL_EErrorType.IOL_EVENT_NOERROR)
                                {
                                    this.log_richTextBox_m.AppendText("Read Request data failed with error " + tmp_eError.ToString() + "\n");
                                }
                                else
                                {
                                    this.log_richTextBox_m.AppendText("Read from port " + Port.ToString() + " on Index: " + Index.ToString() + " and SubIndex: " + SubIndex.ToString() + " OK\n");
                                }

                                ArgBlockOnRequestData oArgBlockRQRead = (ArgBlockOnRequestData)coArgBlock_l;

                                // Turns the returned bytes back into text by the line's type. For
                                // bool, a non-zero first byte gives "1" and zero gives an empty
                                // string.
                                switch (Type)// based on Data Type, the read bytes are converted into a string.
                                {
                                    case "bool":
                                        Data = new byte[1];

                                        if (oArgBlockRQRead.au8Data[0] != 0)
                                            data += "1";
                                        break;
                                    case "int":
                                        data += BitConverter.ToInt32(oArgBlockRQRead.au8Data, 0).ToString();
                                        break;
                                    case "long":
                                        data += BitConverter.ToInt64(oArgBlockRQRead.au8Data, 0).ToString();
                                        break;
                                    case "float":
                                        data += BitConverter.ToSingle(oArgBlockRQRead.au8Data, 0).ToString();
                                        break;
                                    case "double":
                                        data += BitConverter.ToDouble(oArgBlockRQRead.au8Data, 0).ToString();
                                        break;
                                    case "hex":
                                        data += ByteArrayToHexViaLookup32(oArgBlockRQRead.au8Data);
                                        break;
                                    default:
                                        data += Encoding.ASCII.GetString(oArgBlockRQRead.au8Data);
                                        break;
                                }

                                // Splits the original, unsanitised line and pads or truncates it
                                // to five fields, then puts the value in the fifth. "R;24;0;int;"
                                // becomes "R;24;0;int;1234;". An old value is replaced, padded
                                // null fields join as empty text, and fields after the fifth are
                                // lost.
                                string[] datarw = fileContent_p[i].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList().ToArray();
                                Array.Resize(ref datarw, 5);
                                datarw[4] = data;
                                fileContent_p[i] = datarw[0] + ";" + datarw[1] + ";" + datarw[2] + ";" + datarw[3] + ";" + datarw[4] + ";";
                                break;
                            case "D":
                                // Thread.Sleep runs on the UI thread, so the control does not
                                // respond during the delay.
                                System.Threading.Thread.Sleep(Convert.ToInt32(dataStrings[1]));
                                break;
                        }
                    }
                    catch
                    {
                        return retval;
                    }
                }
            }


            retval = true;
            return retval;
        }

        /// <summary>
        /// Runs every *.prm file in the DevParam folder under the application base directory. If
        /// that folder is missing, nothing happens and nothing is logged.
        /// </summary>
        private void loadFile_Click(object sender, EventArgs e)
        {
            string targetDirectory = AppDomain.CurrentDomain.BaseDirectory;
            targetDirectory = System.IO.Path.Combine(targetDirectory, "DevParam");

            if (System.IO.Directory.Exists(targetDirectory))
                foreach (string file in System.IO.Directory.GetFiles(targetDirectory, "*.prm"))
                {
                    if (System.IO.File.Exists(file))
                    {
                        string[] fileContent = System.IO.File.ReadAllLines(file);

                        if (!loadISDUParamData(ref fileContent))
                        {
                            this.log_richTextBox_m.AppendText("Cannot parse Data, check " + file.ToString() + " \n");
                        }
                        // Written back even when parsing failed, so values read before the failing
                        // line are kept in the file.
                        System.IO.File.WriteAllLines(file, fileContent);
                    }
                }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, then hands off to the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It caps Port at 255, Index at 65535 and Sub-Index at 255, and sets Port
        /// to 1. It also wires the Click handlers and the two write-box TextChanged handlers that
        /// those handlers temporarily remove and re-add.
        /// </summary>
        private void InitializeComponent()
        {
            this.OrdPort_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.OrdPort_label = new System.Windows.Forms.Label();
            this.Ord_splitContainer = new System.Windows.Forms.SplitContainer();
            this.OrdRead_groupBox = new System.Windows.Forms.GroupBox();
            this.OrdReadString_label = new System.Windows.Forms.Label();
            this.OrdRead_button = new System.Windows.Forms.Button();
            this.OrdReadHex_label = new System.Windows.Forms.Label();
            this.OrdReadHex_richTextBox = new System.Windows.Forms.RichTextBox();
            this.OrdReadStr_richTextBox = new System.Windows.Forms.RichTextBox();
            this.OrdWrite_groupBox = new System.Windows.Forms.GroupBox();
            this.OrdWriteStr_label = new System.Windows.Forms.Label();
            this.OrdWrite_button = new System.Windows.Forms.Button();
            this.OrdWriteHex_richTextBox = new System.Windows.Forms.RichTextBox();
            this.OrdWriteHex_label = new System.Windows.Forms.Label();
            this.OrdWriteStr_richTextBox = new System.Windows.Forms.RichTextBox();
            this.OrdIndex_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ordIndex_label = new System.Windows.Forms.Label();
            this.OrdSubIndex_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.OrdSubIndex_label = new System.Windows.Forms.Label();
            this.loadFile = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.OrdPort_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ord_splitContainer)).BeginInit();
            this.Ord_splitContainer.Panel1.SuspendLayout();
            this.Ord_splitContainer.Panel2.SuspendLayout();
            this.Ord_splitContainer.SuspendLayout();
            this.OrdRead_groupBox.SuspendLayout();
            this.OrdWrite_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OrdIndex_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrdSubIndex_numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // OrdPort_numericUpDown
            // 
            this.OrdPort_numericUpDown.Location = new System.Drawing.Point(49, 12);
            this.OrdPort_numericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.OrdPort_numericUpDown.Name = "OrdPort_numericUpDown";
            this.OrdPort_numericUpDown.Size = new System.Drawing.Size(76, 20);
            this.OrdPort_numericUpDown.TabIndex = 2;
            this.OrdPort_numericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // OrdPort_label
            // 
            this.OrdPort_label.AutoSize = true;
            this.OrdPort_label.Location = new System.Drawing.Point(14, 14);
            this.OrdPort_label.Name = "OrdPort_label";
            this.OrdPort_label.Size = new System.Drawing.Size(32, 13);
            this.OrdPort_label.TabIndex = 3;
            this.OrdPort_label.Text = "Port: ";
            // 
            // Ord_splitContainer
            // 
            this.Ord_splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Ord_splitContainer.Location = new System.Drawing.Point(0, 38);
            this.Ord_splitContainer.Name = "Ord_splitContainer";
            this.Ord_splitContainer.Panel1.Controls.Add(this.OrdRead_groupBox);
            this.Ord_splitContainer.Panel2.Controls.Add(this.OrdWrite_groupBox);
            this.Ord_splitContainer.Size = new System.Drawing.Size(500, 499);
            this.Ord_splitContainer.SplitterDistance = 249;
            this.Ord_splitContainer.TabIndex = 4;
            // 
            // OrdRead_groupBox
            // 
            this.OrdRead_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OrdRead_groupBox.Controls.Add(this.OrdReadString_label);
            this.OrdRead_groupBox.Controls.Add(this.OrdRead_button);
            this.OrdRead_groupBox.Controls.Add(this.OrdReadHex_label);
            this.OrdRead_groupBox.Controls.Add(this.OrdReadHex_richTextBox);
            this.OrdRead_groupBox.Controls.Add(this.OrdReadStr_richTextBox);
            this.OrdRead_groupBox.Location = new System.Drawing.Point(5, 3);
            this.OrdRead_groupBox.Name = "OrdRead_groupBox";
            this.OrdRead_groupBox.Size = new System.Drawing.Size(240, 492);
            this.OrdRead_groupBox.TabIndex = 4;
            this.OrdRead_groupBox.TabStop = false;
            this.OrdRead_groupBox.Text = "Read Request Data";
            // 
            // OrdReadString_label
            // 
            this.OrdReadString_label.AutoSize = true;
            this.OrdReadString_label.Location = new System.Drawing.Point(6, 19);
            this.OrdReadString_label.Name = "OrdReadString_label";
            this.OrdReadString_label.Size = new System.Drawing.Size(37, 13);
            this.OrdReadString_label.TabIndex = 2;
            this.OrdReadString_label.Text = "String:";
            // 
            // OrdRead_button
            // 
            this.OrdRead_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OrdRead_button.Location = new System.Drawing.Point(0, 463);
            this.OrdRead_button.Name = "OrdRead_button";
            this.OrdRead_button.Size = new System.Drawing.Size(75, 23);
            this.OrdRead_button.TabIndex = 1;
            this.OrdRead_button.Text = "Read";
            this.OrdRead_button.UseVisualStyleBackColor = true;
            this.OrdRead_button.Click += new System.EventHandler(this.OrdRead_button_Click);
            // 
            // OrdReadHex_label
            // 
            this.OrdReadHex_label.AutoSize = true;
            this.OrdReadHex_label.Location = new System.Drawing.Point(6, 228);
            this.OrdReadHex_label.Name = "OrdReadHex_label";
            this.OrdReadHex_label.Size = new System.Drawing.Size(29, 13);
            this.OrdReadHex_label.TabIndex = 2;
            this.OrdReadHex_label.Text = "Hex:";
            // 
            // OrdReadHex_richTextBox
            // 
            this.OrdReadHex_richTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OrdReadHex_richTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OrdReadHex_richTextBox.Location = new System.Drawing.Point(0, 244);
            this.OrdReadHex_richTextBox.MinimumSize = new System.Drawing.Size(4, 82);
            this.OrdReadHex_richTextBox.Name = "OrdReadHex_richTextBox";
            this.OrdReadHex_richTextBox.Size = new System.Drawing.Size(238, 214);
            this.OrdReadHex_richTextBox.TabIndex = 1;
            this.OrdReadHex_richTextBox.Text = "";
            // 
            // OrdReadStr_richTextBox
            // 
            this.OrdReadStr_richTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OrdReadStr_richTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OrdReadStr_richTextBox.Location = new System.Drawing.Point(0, 36);
            this.OrdReadStr_richTextBox.MaximumSize = new System.Drawing.Size(65532, 185);
            this.OrdReadStr_richTextBox.MinimumSize = new System.Drawing.Size(4, 185);
            this.OrdReadStr_richTextBox.Name = "OrdReadStr_richTextBox";
            this.OrdReadStr_richTextBox.Size = new System.Drawing.Size(240, 185);
            this.OrdReadStr_richTextBox.TabIndex = 0;
            this.OrdReadStr_richTextBox.Text = "";
            // 
            // OrdWrite_groupBox
            // 
            this.OrdWrite_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OrdWrite_groupBox.Controls.Add(this.loadFile);
            this.OrdWrite_groupBox.Controls.Add(this.OrdWriteStr_label);
            this.OrdWrite_groupBox.Controls.Add(this.OrdWrite_button);
            this.OrdWrite_groupBox.Controls.Add(this.OrdWriteHex_richTextBox);
            this.OrdWrite_groupBox.Controls.Add(this.OrdWriteHex_label);
            this.OrdWrite_groupBox.Controls.Add(this.OrdWriteStr_richTextBox);
            this.OrdWrite_groupBox.Location = new System.Drawing.Point(3, 3);
            this.OrdWrite_groupBox.Name = "OrdWrite_groupBox";
            this.OrdWrite_groupBox.Size = new System.Drawing.Size(238, 492);
            this.OrdWrite_groupBox.TabIndex = 3;
            this.OrdWrite_groupBox.TabStop = false;
            this.OrdWrite_groupBox.Text = "Write Request Data";
            // 
            // OrdWriteStr_label
            // 
            this.OrdWriteStr_label.AutoSize = true;
            this.OrdWriteStr_label.Location = new System.Drawing.Point(3, 19);
            this.OrdWriteStr_label.Name = "OrdWriteStr_label";
            this.OrdWriteStr_label.Size = new System.Drawing.Size(37, 13);
            this.OrdWriteStr_label.TabIndex = 2;
            this.OrdWriteStr_label.Text = "String:";
            // 
            // OrdWrite_button
            // 
            this.OrdWrite_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OrdWrite_button.Location = new System.Drawing.Point(0, 463);
            this.OrdWrite_button.Name = "OrdWrite_button";
            this.OrdWrite_button.Size = new System.Drawing.Size(75, 23);
            this.OrdWrite_button.TabIndex = 2;
            this.OrdWrite_button.Text = "Write";
            this.OrdWrite_button.UseVisualStyleBackColor = true;
            this.OrdWrite_button.Click += new System.EventHandler(this.OrdWrite_button_Click);
            // 
            // OrdWriteHex_richTextBox
            // 
            this.OrdWriteHex_richTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OrdWriteHex_richTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OrdWriteHex_richTextBox.Location = new System.Drawing.Point(0, 244);
            this.OrdWriteHex_richTextBox.MinimumSize = new System.Drawing.Size(4, 82);
            this.OrdWriteHex_richTextBox.Name = "OrdWriteHex_richTextBox";
            this.OrdWriteHex_richTextBox.Size = new System.Drawing.Size(238, 214);
            this.OrdWriteHex_richTextBox.TabIndex = 1;
            this.OrdWriteHex_richTextBox.Text = "";
            this.OrdWriteHex_richTextBox.TextChanged += new System.EventHandler(this.OrdWriteHex_richTextBox_TextChanged);
            // 
            // OrdWriteHex_label
            // 
            this.OrdWriteHex_label.AutoSize = true;
            this.OrdWriteHex_label.Location = new System.Drawing.Point(3, 228);
            this.OrdWriteHex_label.Name = "OrdWriteHex_label";
            this.OrdWriteHex_label.Size = new System.Drawing.Size(29, 13);
            this.OrdWriteHex_label.TabIndex = 2;
            this.OrdWriteHex_label.Text = "Hex:";
            // 
            // OrdWriteStr_richTextBox
            // 
            this.OrdWriteStr_richTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OrdWriteStr_richTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OrdWriteStr_richTextBox.Location = new System.Drawing.Point(0, 35);
            this.OrdWriteStr_richTextBox.MaximumSize = new System.Drawing.Size(65532, 185);
            this.OrdWriteStr_richTextBox.MinimumSize = new System.Drawing.Size(4, 185);
            this.OrdWriteStr_richTextBox.Name = "OrdWriteStr_richTextBox";
            this.OrdWriteStr_richTextBox.Size = new System.Drawing.Size(238, 185);
            this.OrdWriteStr_richTextBox.TabIndex = 0;
            this.OrdWriteStr_richTextBox.Text = "";
            this.OrdWriteStr_richTextBox.TextChanged += new System.EventHandler(this.OrdWriteStr_richTextBox_TextChanged);
            // 
            // OrdIndex_numericUpDown
            // 
            this.OrdIndex_numericUpDown.Location = new System.Drawing.Point(189, 12);
            this.OrdIndex_numericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.OrdIndex_numericUpDown.Name = "OrdIndex_numericUpDown";
            this.OrdIndex_numericUpDown.Size = new System.Drawing.Size(76, 20);
            this.OrdIndex_numericUpDown.TabIndex = 5;
            // 
            // ordIndex_label
            // 
            this.ordIndex_label.AutoSize = true;
            this.ordIndex_label.Location = new System.Drawing.Point(144, 14);
            this.ordIndex_label.Name = "ordIndex_label";
            this.ordIndex_label.Size = new System.Drawing.Size(39, 13);
            this.ordIndex_label.TabIndex = 6;
            this.ordIndex_label.Text = "Index: ";
            // 
            // OrdSubIndex_numericUpDown
            // 
            this.OrdSubIndex_numericUpDown.Location = new System.Drawing.Point(352, 12);
            this.OrdSubIndex_numericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.OrdSubIndex_numericUpDown.Name = "OrdSubIndex_numericUpDown";
            this.OrdSubIndex_numericUpDown.Size = new System.Drawing.Size(76, 20);
            this.OrdSubIndex_numericUpDown.TabIndex = 7;
            // 
            // OrdSubIndex_label
            // 
            this.OrdSubIndex_label.AutoSize = true;
            this.OrdSubIndex_label.Location = new System.Drawing.Point(285, 14);
            this.OrdSubIndex_label.Name = "OrdSubIndex_label";
            this.OrdSubIndex_label.Size = new System.Drawing.Size(61, 13);
            this.OrdSubIndex_label.TabIndex = 8;
            this.OrdSubIndex_label.Text = "Sub-Index: ";
            // 
            // loadFile
            // 
            this.loadFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.loadFile.Location = new System.Drawing.Point(81, 463);
            this.loadFile.Name = "loadFile";
            this.loadFile.Size = new System.Drawing.Size(91, 23);
            this.loadFile.TabIndex = 3;
            this.loadFile.Text = "Load from File";
            this.loadFile.UseVisualStyleBackColor = true;
            this.loadFile.Click += new System.EventHandler(this.loadFile_Click);
            // 
            // RequestData_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OrdSubIndex_numericUpDown);
            this.Controls.Add(this.OrdSubIndex_label);
            this.Controls.Add(this.OrdIndex_numericUpDown);
            this.Controls.Add(this.ordIndex_label);
            this.Controls.Add(this.OrdPort_numericUpDown);
            this.Controls.Add(this.OrdPort_label);
            this.Controls.Add(this.Ord_splitContainer);
            this.Name = "RequestData_View";
            this.Size = new System.Drawing.Size(500, 538);
            ((System.ComponentModel.ISupportInitialize)(this.OrdPort_numericUpDown)).EndInit();
            this.Ord_splitContainer.Panel1.ResumeLayout(false);
            this.Ord_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Ord_splitContainer)).EndInit();
            this.Ord_splitContainer.ResumeLayout(false);
            this.OrdRead_groupBox.ResumeLayout(false);
            this.OrdRead_groupBox.PerformLayout();
            this.OrdWrite_groupBox.ResumeLayout(false);
            this.OrdWrite_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OrdIndex_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrdSubIndex_numericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer-created controls; the Port, Index and Sub-Index controls supply the address for
        /// every manual read and write.
        /// </summary>
        private System.Windows.Forms.NumericUpDown OrdPort_numericUpDown;
        private System.Windows.Forms.Label OrdPort_label;
        private System.Windows.Forms.SplitContainer Ord_splitContainer;
        private System.Windows.Forms.NumericUpDown OrdIndex_numericUpDown;
        private System.Windows.Forms.Label ordIndex_label;
        private System.Windows.Forms.NumericUpDown OrdSubIndex_numericUpDown;
        private System.Windows.Forms.Label OrdSubIndex_label;
        private System.Windows.Forms.GroupBox OrdRead_groupBox;
        private System.Windows.Forms.GroupBox OrdWrite_groupBox;
        private System.Windows.Forms.Label OrdReadString_label;
        private System.Windows.Forms.Label OrdReadHex_label;
        private System.Windows.Forms.RichTextBox OrdReadHex_richTextBox;
        private System.Windows.Forms.RichTextBox OrdReadStr_richTextBox;
        private System.Windows.Forms.Label OrdWriteStr_label;
        private System.Windows.Forms.RichTextBox OrdWriteHex_richTextBox;
        private System.Windows.Forms.Label OrdWriteHex_label;
        private System.Windows.Forms.RichTextBox OrdWriteStr_richTextBox;
        private System.Windows.Forms.Button OrdRead_button;
        private System.Windows.Forms.Button OrdWrite_button;
        private System.Windows.Forms.Button loadFile;
    }
}
