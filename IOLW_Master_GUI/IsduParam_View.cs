/*
 * Shows the parameter descriptions stored for one port at a time in a WinForms grid, and moves
 * their values to and from a device through SMILib.DeviceRead and DeviceWrite. Initialize stores
 * the caller's parameter list per port in coIsduList_m and sets the library and log box; it has to
 * run before any button does device work, and the constructor leaves those buttons disabled.
 * Changing the port rebuilds the grid from the stored list. Read, Write and the two bulk update
 * buttons turn grid rows back into IsduParameter objects, serialize or deserialize them, and
 * colour the Value cells by result. Cells edited by the user turn CHANGED_COLOR, which is the mark
 * that Update Device collects, and three buttons compute CRC values from grid contents into target
 * rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;


namespace IOLW_Master_GUI
{
    public class IsduParam_View : UserControl
    {
        /// <summary>
        /// Per-port cache entry: the parameter list handed to Initialize for one port, plus the
        /// flag that enables the three CRC buttons when that port's list is shown.
        /// </summary>
        private class IsduParamList
        {
            public int iPortNr_m = 0;
            /// <summary>
            /// Copied to the Enabled state of all three CRC buttons each time this port's list is
            /// loaded into the grid.
            /// </summary>
            public bool boFS_m;
            public List<IsduParameter> coIsduData_m = null;

            public IsduParamList()
            {
            }
        }

        /// <summary>
        /// Set by Initialize and used for every DeviceRead and DeviceWrite, so the device buttons
        /// only work after Initialize has run.
        /// </summary>
        private IOLM_SMI.SMILib coLib_m = null;
        private RichTextBox log_richTextBox_m = null;
        private System.ComponentModel.IContainer components;
        private DataGridView Parameter_dataGridView;
        private DataGridViewTextBoxColumn Index;
        private DataGridViewTextBoxColumn SubIndex;
        private DataGridViewTextBoxColumn ISDU_Form;
        private DataGridViewTextBoxColumn RW;
        private DataGridViewTextBoxColumn DataType;
        private DataGridViewTextBoxColumn Value;
        /// <summary>
        /// Column position of the Value column: the sixth entry in the grid's column list, after
        /// Index, SubIndex, ISDU_Form, RW and DataType.
        /// </summary>
        private int VALUE_COL = 5;
        private Color OK_COLOR = Color.LightGreen;
        /// <summary>
        /// Back colour set by the CellValueChanged handler; Update Device treats cells with exactly
        /// this colour as pending writes, and a later read or write replaces it with OK_COLOR or
        /// ERROR_COLOR.
        /// </summary>
        private Color CHANGED_COLOR = Color.LightSalmon;
        private Color ERROR_COLOR = Color.Red;
        /// <summary>
        /// Marks the SubIndex cell of a row whose parameter has a nonzero subindex but does not
        /// allow subindex access; Update Device uses this colour to send such edits through the
        /// subindex 0 row of the same index instead.
        /// </summary>
        private Color SUBIDX_NULL_ONLY = Color.LightGray;
        private Button Write_button;
        private Button Read_button;
        private Button CalcAuthCrc_button;
        private Button CalcTechParCrc_button;
        private Button CalcProtParCRC_button;
        private NumericUpDown PortNumber_numericUpDown;
        private Label PortNumber_label;
        private Button UpdateList_button;
        private Button UpdateDevice_button;
        /// <summary>
        /// Port whose list the grid currently shows. It starts at -1, and Initialize sets it to 0
        /// to force a reload; the port selector's minimum is 1, so neither value matches a real
        /// port and the next ValueChanged call always rebuilds the grid.
        /// </summary>
        private int iPortNr_m = -1;
        /// <summary>
        /// Holds at most one entry per port, because vAddIoddData reuses an existing entry instead
        /// of adding a second one.
        /// </summary>
        private List<IsduParamList> coIsduList_m = new List<IsduParamList>();

        public IsduParam_View()
        {
            InitializeComponent();

            // All action buttons stay off until a port's list is loaded and a single row is
            // selected.
            Read_button.Enabled = false;
            Write_button.Enabled = false;
            UpdateList_button.Enabled = false;
            UpdateDevice_button.Enabled = false;
            CalcAuthCrc_button.Enabled = false;
            CalcTechParCrc_button.Enabled = false;
            CalcProtParCRC_button.Enabled = false;
        }

        /// <summary>
        /// Linear search of the cache by port; coDataItem_p is left unchanged when nothing matches,
        /// so callers start it at null and test for null afterwards.
        /// </summary>
        private void vGetIoddData(int iPortNr_p, ref IsduParamList coDataItem_p)
        {
            foreach (IsduParamList coItem in coIsduList_m)
            {
                if (iPortNr_p == coItem.iPortNr_m)
                {
                    coDataItem_p = coItem;
                    break;
                }
            }
        }

        /// <summary>
        /// Inserts or replaces the cached list for a port, so calling Initialize again for the same
        /// port swaps in the new list and FS flag.
        /// </summary>
        private void vAddIoddData(List<IsduParameter> coIsduData_p, int iPortNr_p, bool boFS_p)
        {
            IsduParamList coDataItem = null;

            vGetIoddData(iPortNr_p, ref coDataItem);

            if (null == coDataItem)
            {
                coDataItem = new IsduParamList();
                coDataItem.iPortNr_m = iPortNr_p;
                coIsduList_m.Add(coDataItem);
            }

            coDataItem.coIsduData_m = coIsduData_p;
            coDataItem.boFS_m = boFS_p;
        }

        /// <summary>
        /// Setting the selector's Value first may raise ValueChanged before the new list is cached,
        /// so that call can rebuild the grid from the old list, or from none. Resetting iPortNr_m
        /// to 0 and then calling the handler by hand makes sure the grid is rebuilt from the data
        /// just stored. Example: the grid shows port 2 and Initialize is called for port 2 again.
        /// No ValueChanged is raised, iPortNr_m becomes 0, and the explicit call reloads port 2.
        /// </summary>
        public void Initialize(List<IsduParameter> coIsduData_p, IOLM_SMI.SMILib coLib_p, RichTextBox log_richTextBox_p, int iPortNr_p, bool boFS_p)
        {
            // The designer limits the selector to 1..255, so NumericUpDown rejects a port outside
            // that range.
            PortNumber_numericUpDown.Value = iPortNr_p;

            vAddIoddData(coIsduData_p, iPortNr_p, boFS_p);

            coLib_m = coLib_p;
            log_richTextBox_m = log_richTextBox_p;

            if(iPortNr_m == iPortNr_p)
            { // force a reload of the Parameter window
                iPortNr_m = 0;
            }

            PortNumber_numericUpDown_ValueChanged(PortNumber_numericUpDown, null);
        }

        /// <summary>
        /// Reads one row's index and subindex from the device and writes the result into the grid.
        /// A simple type updates only this row. A RecordT or ArrayT walks subindex 1, 2, 3 and so
        /// on, updating each matching grid row. Every row touched is then coloured OK or ERROR, and
        /// the result is logged.
        /// </summary>
        private void vReadIsdu(DataGridViewRow coGridRow_p)
        {
            IOLM_SMI.IOL_EErrorType eStatus;
            IOLM_SMI.ArgBlockOnRequestData coArgBlock = new IOLM_SMI.ArgBlockOnRequestData();
            IOLM_SMI.ArgBlock coResponse;
            List<DataGridViewRow> coUpdateList = new List<DataGridViewRow>();
            ushort u16Index;
            byte u8SubIndex;

            // A cell that does not parse leaves the index or subindex at 0.
            ushort.TryParse(coGridRow_p.Cells[0].Value.ToString(), out u16Index);
            byte.TryParse(coGridRow_p.Cells[1].Value.ToString(), out u8SubIndex);
            coArgBlock.u16Index = u16Index;
            coArgBlock.u8Subindex = u8SubIndex;

            coArgBlock.eArgBlockID = IOLM_SMI.IOLM_SMI_EArgBlockID.IOLM_SMI_READ_SERVICE;
            // The device call uses iPortNr_m, while the parameter lookup below uses the selector's
            // value; the ValueChanged handler keeps the two equal once a port is loaded.
            eStatus = coLib_m.DeviceRead(iPortNr_m, coArgBlock, out coResponse);

            // Removing a handler that is not attached has no effect; the finally block re-attaches
            // it even if an exception escapes while cells are being set.
            Parameter_dataGridView.CellValueChanged -= Parameter_dataGridView_CellValueChanged; // disable value change event handler to avoid wrong DataGridview color changes
            try
            {
                // The rows are processed when the read failed, so that they get ERROR_COLOR, or
                // when the response is a read or write service block. With a failed status and no
                // response, coRequestData stays null, and only the rows are collected, without
                // decoding any values.
                if ((IOLM_SMI.IOL_EErrorType.IOL_E_NO_ERROR != eStatus) || ((null != coResponse)
                        && ((IOLM_SMI.IOLM_SMI_EArgBlockID.IOLM_SMI_READ_SERVICE == coResponse.eArgBlockID)
                        || (IOLM_SMI.IOLM_SMI_EArgBlockID.IOLM_SMI_WRITE_SERVICE == coResponse.eArgBlockID))))
                {
                    IOLM_SMI.ArgBlockOnRequestData coRequestData = null;

                    if (null != coResponse)
                    {
                        coRequestData = (IOLM_SMI.ArgBlockOnRequestData)coResponse;
                    }

                    IsduParamList coCurrentIsduData = null;
                    vGetIoddData((int)PortNumber_numericUpDown.Value, ref coCurrentIsduData);

                    foreach (IsduParameter coIsduParam in coCurrentIsduData.coIsduData_m)
                    {
                        if ((u16Index == coIsduParam.u16Index_m) && (u8SubIndex == coIsduParam.u8Subindex_m))
                        {
                            coUpdateList.Add(coGridRow_p);  // add selected row to update list

                            // Scalar parameters decode the whole response into this one parameter
                            // and stop searching; on failure the cell keeps its old value.
                            if ((coIsduParam.coDataType_m != "RecordT") && (coIsduParam.coDataType_m != "ArrayT"))
                            {
                                if (null != coRequestData)
                                {
                                    coIsduParam.DeserializeValue(coRequestData.au8Data, false);
                                    coGridRow_p.Cells[VALUE_COL].Value = coIsduParam.coValue_m;
                                }
                                break;
                            }
                            else
                            {
                                bool boProcess = true;
                                // The walk ends at the first missing subindex. Example: a record
                                // with entries at subindices 1, 2 and 4 decodes 1 and 2, finds no
                                // 3, and never reaches 4. Each entry decodes its own part of the
                                // same response buffer, with true passed to DeserializeValue.
                                for (int subidx = 1; (subidx <= 255) && boProcess; subidx++) // add variable if next subindex is signered (break on first unsigned subindex)
                                {
                                    boProcess = false;
                                    foreach (IsduParameter coIsduSubParam in coCurrentIsduData.coIsduData_m)
                                    {
                                        if ((u16Index == coIsduSubParam.u16Index_m) && (subidx == coIsduSubParam.u8Subindex_m))
                                        {
                                            if (null != coRequestData)
                                            {
                                                coIsduSubParam.DeserializeValue(coRequestData.au8Data, true);
                                            }

                                            foreach (DataGridViewRow row in Parameter_dataGridView.Rows)
                                            {
                                                if (row.Cells[0].Value.ToString().Equals(u16Index.ToString()) && row.Cells[1].Value.ToString().Equals(subidx.ToString()))
                                                {
                                                    // The subindex rows are rewritten only on success,
                                                    // though they are still added to the list and
                                                    // coloured ERROR on failure. The record's own row is
                                                    // coloured but its value cell is not changed here.
                                                    if (IOLM_SMI.IOL_EErrorType.IOL_E_NO_ERROR == eStatus)
                                                    {
                                                        row.Cells[VALUE_COL].Value = coIsduSubParam.coValue_m;
                                                    }
                                                    coUpdateList.Add(row);
                                                }
                                            }

                                            boProcess = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (IOLM_SMI.IOL_EErrorType.IOL_E_NO_ERROR != eStatus)
                {
                    foreach (DataGridViewRow row in coUpdateList)
                    {
                        row.Cells[VALUE_COL].Style.BackColor = ERROR_COLOR;
                    }
                    log_richTextBox_m.AppendText("Read Request data failed with error " + eStatus.ToString() + "\n");
                }
                else
                {
                    foreach (DataGridViewRow row in coUpdateList)
                    {
                        row.Cells[VALUE_COL].Style.BackColor = OK_COLOR;
                    }
                    log_richTextBox_m.AppendText("Read OK\n");
                }
            }
            finally
            {
                Parameter_dataGridView.CellValueChanged += Parameter_dataGridView_CellValueChanged; // re-enable value change event handler
            }
        }

        /// <summary>
        /// Any exception raised by the read, for example when the current port has no cached list,
        /// ends up only as "Unknown error" in the log.
        /// </summary>
        private void Read_button_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewSelectedRowCollection coSelectedRows = Parameter_dataGridView.SelectedRows;

                if (1 == coSelectedRows.Count)
                {
                    vReadIsdu(coSelectedRows[0]);
                }
            }
            catch
            {
                log_richTextBox_m.AppendText("Unknown error\n");
            }
        }

        /// <summary>
        /// Builds a write request from the grid and sends it to the device. A scalar parameter
        /// serializes this row's cell text. A RecordT or ArrayT serializes every consecutive
        /// subindex 1, 2, 3 and so on from its own grid row into one shared buffer. The request is
        /// sent on iPortNr_m, and the touched rows are coloured OK or ERROR.
        /// </summary>
        private void vWriteIsdu(DataGridViewRow coGridRow_p)
        {
            IOLM_SMI.IOL_EErrorType eStatus;
            List<DataGridViewRow> coUpdateList = new List<DataGridViewRow>();
            IOLM_SMI.ArgBlockOnRequestData coArgBlock = new IOLM_SMI.ArgBlockOnRequestData();
            ushort u16Index;
            byte u8SubIndex;

            ushort.TryParse(coGridRow_p.Cells[0].Value.ToString(), out u16Index);
            byte.TryParse(coGridRow_p.Cells[1].Value.ToString(), out u8SubIndex);
            coArgBlock.u16Index = u16Index;
            coArgBlock.u8Subindex = u8SubIndex;

            coArgBlock.eArgBlockID = IOLM_SMI.IOLM_SMI_EArgBlockID.IOLM_SMI_WRITE_SERVICE;
            // Stays null for a scalar until SerializeValue fills it through the ref argument; the
            // record branch allocates it itself.
            byte[] au8Data = null;

            IsduParamList coCurrentIsduData = null;
            vGetIoddData((int)PortNumber_numericUpDown.Value, ref coCurrentIsduData);

            foreach (IsduParameter coIsduParam in coCurrentIsduData.coIsduData_m)
            {
                if ((u16Index == coIsduParam.u16Index_m) && (u8SubIndex == coIsduParam.u8Subindex_m))
                {
                    coUpdateList.Add(coGridRow_p);  // add selected column to update list

                    if ((coIsduParam.coDataType_m != "RecordT") && (coIsduParam.coDataType_m != "ArrayT"))
                    {
                        // The parameter object's coValue_m is overwritten with the grid text
                        // before serializing, so the cached list always holds the latest value
                        // that was written.
                        coIsduParam.coValue_m = coGridRow_p.Cells[VALUE_COL].Value.ToString();

                        coIsduParam.SerializeValue(ref au8Data, false);
                        coArgBlock.au8Data = au8Data;
                        break;
                    }
                    else
                    {
                        // The buffer is the bit length rounded up to whole bytes. Example: an
                        // iLength_m of 20 gives 20 / 8 = 2, and the remainder of 4 adds one more
                        // byte, so the buffer is 3 bytes.
                        int iDataLength = coIsduParam.iLength_m / 8;
                        if (0 != (coIsduParam.iLength_m % 8))
                        {   // add byte if received data length is no multiple of 8
                            iDataLength++;
                        }

                        au8Data = new byte[iDataLength];

                        bool boProcess = true;
                        // Same stop-at-first-gap walk as in vReadIsdu, so an entry after a missing
                        // subindex is not taken from the grid and is left as zero bytes in the
                        // buffer.
                        for (int subidx = 1; (subidx <= 255) && boProcess; subidx++) // add variable if next subindex is signered (break on first unsigned subindex)
                        {
                            boProcess = false;
                            foreach (IsduParameter coIsduSubParam in coCurrentIsduData.coIsduData_m)
                            {
                                if ((u16Index == coIsduSubParam.u16Index_m) && (subidx == coIsduSubParam.u8Subindex_m))
                                {
                                    foreach (DataGridViewRow row in Parameter_dataGridView.Rows)
                                    {
                                        if (row.Cells[0].Value.ToString().Equals(u16Index.ToString()) && row.Cells[1].Value.ToString().Equals(subidx.ToString()))
                                        {
                                            coIsduSubParam.coValue_m = row.Cells[VALUE_COL].Value.ToString();
                                            coUpdateList.Add(row);
                                        }
                                    }

                                    coIsduSubParam.SerializeValue(ref au8Data, true);
                                    boProcess = true;
                                    break;
                                }
                            }
                        }
                        coArgBlock.au8Data = au8Data;
                    }
                }
            }

            // Only BackColor is changed after the write, and style changes do not raise
            // CellValueChanged, so the handler is not detached here.
            eStatus = coLib_m.DeviceWrite(iPortNr_m, coArgBlock);

            if (IOLM_SMI.IOL_EErrorType.IOL_E_NO_ERROR != eStatus)
            {
                foreach(DataGridViewRow row in coUpdateList)
                {
                    row.Cells[VALUE_COL].Style.BackColor = ERROR_COLOR;
                }
                log_richTextBox_m.AppendText("Write Request data failed with error " + eStatus.ToString()  + "\n");
            }
            else
            {
                foreach (DataGridViewRow row in coUpdateList)
                {
                    row.Cells[VALUE_COL].Style.BackColor = OK_COLOR;
                }
                log_richTextBox_m.AppendText("Write OK\n");
            }
        }

        private void Write_button_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewSelectedRowCollection coSelectedRows = Parameter_dataGridView.SelectedRows;

                if (1 == coSelectedRows.Count)
                {
                    vWriteIsdu(coSelectedRows[0]);
                }
            }
            catch
            {
                log_richTextBox_m.AppendText("Unknown error\n");
            }
        }

        /// <summary>
        /// The grid has MultiSelect off and full-row selection, so the count is 0 or 1, and Read
        /// and Write are enabled exactly when a row is selected.
        /// </summary>
        private void selectionChanged(object sender, EventArgs e)
        {
            if (1 == Parameter_dataGridView.SelectedRows.Count)
            {
                Write_button.Enabled = true;
                Read_button.Enabled = true;
            }
            else
            {
                Write_button.Enabled = false;
                Read_button.Enabled = false;
            }
        }

        /// <summary>
        /// Fills an 11-byte buffer with the values of subindices 1 to 3 of index 0x4200,
        /// serializing with true so that each entry lands at its own position. It computes a CRC16
        /// over the first 11 - 2 = 9 bytes and puts the decimal result into the subindex 4 row.
        /// Setting that cell raises CellValueChanged, so the row turns CHANGED_COLOR and Update
        /// Device will write it.
        /// </summary>
        private void CalcAuthCrc_button_Click(object sender, EventArgs e)
        {
            try
            {
                IsduParameter coBlkID = null;
                IsduParameter coICV = null;
                IsduParameter coDSV = null;
                Byte[] au8Data = new byte[11];
                DataGridViewRow coTargetGridRow = null;

                IsduParamList coCurrentIsduData = null;
                vGetIoddData((int)PortNumber_numericUpDown.Value, ref coCurrentIsduData);

                foreach (IsduParameter coIsduParam in coCurrentIsduData.coIsduData_m)
                {
                    if (0x4200 == coIsduParam.u16Index_m)
                    {
                        if (1 == coIsduParam.u8Subindex_m)
                        {
                            coBlkID = coIsduParam;
                        }
                        if (2 == coIsduParam.u8Subindex_m)
                        {
                            coICV = coIsduParam;
                        }
                        if (3 == coIsduParam.u8Subindex_m)
                        {
                            coDSV = coIsduParam;
                        }
                    }
                }

                foreach (DataGridViewRow row in Parameter_dataGridView.Rows)
                {
                    // 16896 is the decimal form of 0x4200, since the Index column holds the
                    // numeric value and its text is decimal.
                    if (row.Cells[0].Value.ToString().Equals("16896"))
                    {
                        if (row.Cells[1].Value.ToString().Equals("1"))
                        {
                            coBlkID.coValue_m = row.Cells[VALUE_COL].Value.ToString();
                            coBlkID.SerializeValue(ref au8Data, true);
                        }
                        if (row.Cells[1].Value.ToString().Equals("2"))
                        {
                            coICV.coValue_m = row.Cells[VALUE_COL].Value.ToString();
                            coICV.SerializeValue(ref au8Data, true);
                        }
                        if (row.Cells[1].Value.ToString().Equals("3"))
                        {
                            coDSV.coValue_m = row.Cells[VALUE_COL].Value.ToString();
                            coDSV.SerializeValue(ref au8Data, true);
                        }
                        if (row.Cells[1].Value.ToString().Equals("4"))
                        {
                            coTargetGridRow = row;
                        }
                    }
                }
                // If the list or the grid has no entry for one of these subindices, the null
                // object throws, and the catch below only logs "Unknown error".
                coTargetGridRow.Cells[VALUE_COL].Value = CalcCRC16(au8Data, au8Data.Length - 2).ToString();
            }
            catch
            {
                log_richTextBox_m.AppendText("Unknown error\n");
            }
        }

        /// <summary>
        /// Runs a CRC32 over every grid row whose name column starts with "V_FST_", in grid order.
        /// Each parameter is serialized into its own buffer, rounded up to whole bytes, and the
        /// seed is chained from one row to the next, starting at 0. The result goes into the row
        /// for index 16897, subindex 5.
        /// </summary>
        private void CalcTechParCrc_button_Click(object sender, EventArgs e)
        {
            try
            {
                uint u32Seed = 0;
                DataGridViewRow coTargetGridRow = null;

                foreach (DataGridViewRow row in Parameter_dataGridView.Rows)
                {
                    // Column 2 is ISDU_Form, which is filled from coName_m when the grid is built.
                    if ((row.Cells[2].Value != null) && row.Cells[2].Value.ToString().StartsWith("V_FST_"))
                    {
                        IsduParamList coCurrentIsduData = null;
                        vGetIoddData((int)PortNumber_numericUpDown.Value, ref coCurrentIsduData);

                        foreach (IsduParameter coIsduParam in coCurrentIsduData.coIsduData_m)
                        {
                            if (row.Cells[0].Value.ToString().Equals(coIsduParam.u16Index_m.ToString()) && row.Cells[1].Value.ToString().Equals(coIsduParam.u8Subindex_m.ToString()))
                            {
                                coIsduParam.coValue_m = row.Cells[VALUE_COL].Value.ToString();

                                int iLength = coIsduParam.iLength_m / 8;
                                if (0 != (coIsduParam.iLength_m % 8))
                                {
                                    iLength++;  // add byte if received data length is no multiple of 8
                                }
                                byte[] au8Data = new byte[iLength];

                                coIsduParam.SerializeValue(ref au8Data, false);
                                // Chaining the seed makes the result the same as one CRC over all
                                // the selected parameters' bytes joined in grid order.
                                u32Seed = u32CalcCRC32(u32Seed, au8Data, (uint)iLength);
                            }
                        }
                    }
                    if (row.Cells[0].Value.ToString().Equals("16897") && row.Cells[1].Value.ToString().Equals("5"))
                    {
                        coTargetGridRow = row;
                    }
                }
                if (null != coTargetGridRow)
                {
                    // A computed CRC of 0 is stored as 1.
                    if (0 == u32Seed)
                    {
                        u32Seed = 1;
                    }
                    // Unlike the two CRC16 buttons, this stores the number itself rather than a
                    // string, which still raises CellValueChanged and marks the row as changed.
                    coTargetGridRow.Cells[VALUE_COL].Value = u32Seed;
                }
            }
            catch
            {
                log_richTextBox_m.AppendText("Unknown error\n");
            }
        }

        /// <summary>
        /// Same scheme as CalcAuthCrc_button_Click, for index 0x4201. Subindices 1 to 5 are
        /// serialized into a 12-byte buffer, a CRC16 is taken over the first 10 bytes, and the
        /// decimal result goes into the subindex 6 row. A missing entry ends in the "Unknown error"
        /// log line.
        /// </summary>
        private void CalcProtParCRC_button_Click(object sender, EventArgs e)
        {
            try
            {
                IsduParameter coIoDd_Majstr = null;
                IsduParameter coIoDd_Stamp = null;
                IsduParameter coIoDd_Vermajstr = null;
                IsduParameter coUpdateCounter = null;
                IsduParameter coTransmissionRateMin = null;
                Byte[] au8Data = new byte[12];
                DataGridViewRow coTargetGridRow = null;

                IsduParamList coCurrentIsduData = null;
                vGetIoddData((int)PortNumber_numericUpDown.Value, ref coCurrentIsduData);

                foreach (IsduParameter coIsduParam in coCurrentIsduData.coIsduData_m)
                {
                    if (0x4201 == coIsduParam.u16Index_m)
                    {
                        if (1 == coIsduParam.u8Subindex_m)
                        {
                            coIoDd_Majstr = coIsduParam;
                        }
                        if (2 == coIsduParam.u8Subindex_m)
                        {
                            coIoDd_Stamp = coIsduParam;
                        }
                        if (3 == coIsduParam.u8Subindex_m)
                        {
                            coIoDd_Vermajstr = coIsduParam;
                        }
                        if (4 == coIsduParam.u8Subindex_m)
                        {
                            coUpdateCounter = coIsduParam;
                        }
                        if (5 == coIsduParam.u8Subindex_m)
                        {
                            coTransmissionRateMin = coIsduParam;
                        }
                    }
                }

                foreach (DataGridViewRow row in Parameter_dataGridView.Rows)
                {
                    // 16897 is the decimal form of 0x4201.
                    if (row.Cells[0].Value.ToString().Equals("16897"))
                    {
                        if (row.Cells[1].Value.ToString().Equals("1"))
                        {
                            coIoDd_Majstr.coValue_m = row.Cells[VALUE_COL].Value.ToString();
                            coIoDd_Majstr.SerializeValue(ref au8Data, true);
                        }
                        if (row.Cells[1].Value.ToString().Equals("2"))
                        {
                            coIoDd_Stamp.coValue_m = row.Cells[VALUE_COL].Value.ToString();
                            coIoDd_Stamp.SerializeValue(ref au8Data, true);
                        }
                        if (row.Cells[1].Value.ToString().Equals("3"))
                        {
                            coIoDd_Vermajstr.coValue_m = row.Cells[VALUE_COL].Value.ToString();
                            coIoDd_Vermajstr.SerializeValue(ref au8Data, true);
                        }
                        if (row.Cells[1].Value.ToString().Equals("4"))
                        {
                            coUpdateCounter.coValue_m = row.Cells[VALUE_COL].Value.ToString();
                            coUpdateCounter.SerializeValue(ref au8Data, true);
                        }
                        if (row.Cells[1].Value.ToString().Equals("5"))
                        {
                            coTransmissionRateMin.coValue_m = row.Cells[VALUE_COL].Value.ToString();
                            coTransmissionRateMin.SerializeValue(ref au8Data, true);
                        }
                        if (row.Cells[1].Value.ToString().Equals("6"))
                        {
                            coTargetGridRow = row;
                        }
                    }
                }
                coTargetGridRow.Cells[VALUE_COL].Value = CalcCRC16(au8Data, au8Data.Length - 2).ToString();
            }
            catch
            {
                log_richTextBox_m.AppendText("Unknown error\n");
            }
        }

        /// <summary>
        /// Bitwise CRC16 over the first iLength bytes, most significant bit first, starting from 0
        /// with no final inversion. For each bit, if the register's top bit differs from the data
        /// bit, the register is shifted left and XORed with 0x4EAB; otherwise it is only shifted.
        /// The ushort cast drops the bit shifted out. An empty range, or data of all zero bytes,
        /// leaves the result at 0, because no bit ever differs.
        /// </summary>
        private static ushort CalcCRC16(byte[] au8Data, int iLength)
        {
            var u16Result = (ushort)0;
            uint u16Cnt;
            byte u8Mask;

            for (u16Cnt = 0; u16Cnt < iLength; ++u16Cnt)
            {
                for (u8Mask = 8; u8Mask > 0; --u8Mask)
                {
                    if ((0 != (u16Result & 0x8000)) != (0 != ((au8Data[u16Cnt] >> (u8Mask - 1)) & 1)))
                    {
                        u16Result = (ushort)((u16Result << 1) ^ 0x4EAB);
                    }
                    else
                    {
                        u16Result <<= 1;
                    }
                }
            }
            return u16Result;
        }

        /// <summary>
        /// 256 entries, one for each value of the byte index that u32CalcCRC32 computes.
        /// </summary>
        static uint[] au32CrcTable_F4ACFB13 =
        {
            0u, 4104977171u, 502598965u, 3914987046u, 1005197930u, 3477528953u, 639571807u, 3535006796u,
            2010395860u, 2205732807u, 1780562401u, 2660090610u, 1279143614u, 3096630701u, 1372267403u, 2775046296u,
            4020791720u, 453284539u, 4066206877u, 116498318u, 3561124802u, 552503505u, 3384246007u, 1025213924u,
            2558287228u, 1825613423u, 2240368713u, 1898294106u, 2744534806u, 1463467013u, 3194178083u, 1255125296u,
            737945667u, 3746616144u, 906569078u, 3265650277u, 269890089u, 3837446458u, 232996636u, 4182754319u,
            1546132631u, 2827282308u, 1105007010u, 3044141745u, 1740769021u, 2473524718u, 2050427848u, 2392584411u,
            3293856235u, 821607160u, 3651226846u, 755873741u, 4290665345u, 185770130u, 3796588212u, 384282023u,
            3011540287u, 1194102316u, 2926934026u, 1524204313u, 2288676693u, 2093388870u, 2510250592u, 1630771571u,
            1475891334u, 2740235157u, 1242389939u, 3198264992u, 1813138156u, 2562634239u, 1910982617u, 2236333258u,
            539780178u, 3565199169u, 1037658471u, 3379925620u, 465993272u, 4016735531u, 104035085u, 4070541342u,
            3092265262u, 1291633213u, 2779067419u, 1359597320u, 2210014020u, 1997985879u, 2655989361u, 1793316194u,
            3481538042u, 992540393u, 3530621135u, 652082140u, 4100855696u, 12774531u, 3919256229u, 490201526u,
            2080667845u, 2292745174u, 1643214320u, 2505936611u, 1206805167u, 3007486396u, 1511747482u, 2931266697u,
            198200337u, 4286363394u, 371540260u, 3800676919u, 809129595u, 3298209128u, 768564046u, 3647184989u,
            2477527405u, 1728113278u, 2388204632u, 2062935883u, 2823162631u, 1558900756u, 3048408626u, 1092615457u,
            3833079225u, 282386090u, 4186777740u, 220320671u, 3750903763u, 725533888u, 3261543142u, 919325173u,
            2951782668u, 1532779039u, 2986716217u, 1185503018u, 2484779878u, 1622556789u, 2314188371u, 2101562688u,
            3626276312u, 747138763u, 3318847725u, 830301182u, 3821965234u, 392328353u, 4265312903u, 177699220u,
            1079560356u, 3035902903u, 1571669393u, 2835431042u, 2075316942u, 2401118685u, 1715986427u, 2464883944u,
            931986544u, 3273656163u, 712634693u, 3738503766u, 208070170u, 4173995273u, 294906671u, 3846115388u,
            2215414095u, 1889563228u, 2583266426u, 1834319721u, 3219559205u, 1263167542u, 2719194640u, 1455383811u,
            4091067803u, 125060744u, 3995971758u, 444681149u, 3358762993u, 1017011426u, 3586632388u, 560681431u,
            1805967591u, 2668108788u, 1985080786u, 2197624513u, 1347353229u, 2766274974u, 1304164280u, 3105295531u,
            477156403u, 3906744096u, 25549062u, 4113113621u, 664456793u, 3543545162u, 980403052u, 3468900479u,
            4161335690u, 212077209u, 3858627775u, 290523052u, 3286428640u, 927863027u, 3726108373u, 716905926u,
            2413610334u, 2070953549u, 2452211819u, 1720005496u, 3023494964u, 1083843623u, 2848182785u, 1567566098u,
            396400674u, 3809239857u, 173380887u, 4277759492u, 743080520u, 3638983003u, 834637693u, 3306386542u,
            1618259190u, 2497206245u, 2105647555u, 2301450960u, 1537128092u, 2939309455u, 1181465513u, 2999402682u,
            3556039113u, 660087514u, 3456226556u, 984428527u, 3894330275u, 481441968u, 4125871766u, 21443973u,
            2753621277u, 1351357966u, 3117801512u, 1299782459u, 2680878967u, 1801849956u, 2185230914u, 1989345617u,
            1012707425u, 3371191154u, 564772180u, 3573892679u, 129411595u, 4078588184u, 440641342u, 4008664109u,
            1267238069u, 3206840230u, 1451067776u, 2731635347u, 1885511391u, 2228118988u, 1838650346u, 2570807545u
        };

        /// <summary>
        /// Table-driven CRC32, most significant byte first, with no final inversion. Each byte is
        /// XORed with the register's top byte to choose a table entry, and the register is shifted
        /// left by 8 and XORed with that entry. The returned value can be fed back in as the seed
        /// to continue over more data.
        /// </summary>
        private uint u32CalcCRC32(uint u32Seed_p, byte[] au8Data_p, uint u32DataSize_p)
        {
            int iCnt;
            for (iCnt = 0; iCnt < u32DataSize_p; iCnt++)
            {
                u32Seed_p = (u32Seed_p << 8) ^ au32CrcTable_F4ACFB13[((u32Seed_p >> 24) & 0xFF) ^ au8Data_p[iCnt]];
            }

            return u32Seed_p;
        }

        /// <summary>
        /// Rebuilds the grid when the selected port differs from iPortNr_m, and does nothing
        /// otherwise. Each cached parameter becomes one row, with its access shown as "R", "W" or
        /// "R/W"; a parameter flagged as neither read nor write also shows "R/W". Read-only rows
        /// get a read-only, grey Value cell. The CRC buttons follow the port's boFS_m flag, and the
        /// edit-marking handler is attached again only after the rows are in.
        /// </summary>
        private void PortNumber_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (iPortNr_m != (int)((NumericUpDown)sender).Value)
            {
                // Clearing the grid also clears the selection, which disables Read and Write
                // through selectionChanged.
                Parameter_dataGridView.Rows.Clear();
                Parameter_dataGridView.CellValueChanged -= Parameter_dataGridView_CellValueChanged; // disable value change event handler while the list is filled

                CalcAuthCrc_button.Enabled = false;
                CalcTechParCrc_button.Enabled = false;
                CalcProtParCRC_button.Enabled = false;
                UpdateList_button.Enabled = false;
                UpdateDevice_button.Enabled = false;

                iPortNr_m = (int)((NumericUpDown)sender).Value;

                IsduParamList coCurrentIsduData = null;
                vGetIoddData((int)((NumericUpDown)sender).Value, ref coCurrentIsduData);

                // With no cached list for the port, the grid stays empty and the update and CRC
                // buttons stay disabled.
                if (coCurrentIsduData != null)
                {
                    foreach (IsduParameter coIsduParam in coCurrentIsduData.coIsduData_m)
                    {
                        string RW;
                        bool ReadOnly;
                        Color FontColor;
                        if (coIsduParam.boIsRead_m && !coIsduParam.boIsWrite_m)
                        {
                            RW = "R";
                            ReadOnly = true;
                            FontColor = Color.DarkGray;
                        }
                        else if (!coIsduParam.boIsRead_m && coIsduParam.boIsWrite_m)
                        {
                            RW = "W";
                            ReadOnly = false;
                            FontColor = Color.Black;
                        }
                        else
                        {
                            RW = "R/W";
                            ReadOnly = false;
                            FontColor = Color.Black;
                        }
                        int rowIndex = Parameter_dataGridView.Rows.Add(
                            coIsduParam.u16Index_m,
                            coIsduParam.u8Subindex_m,
                            coIsduParam.coName_m,
                            RW,
                            coIsduParam.coDataType_m,
                            coIsduParam.coValue_m);
                        Parameter_dataGridView.Rows[rowIndex].Cells[VALUE_COL].ReadOnly = ReadOnly;
                        Parameter_dataGridView.Rows[rowIndex].Cells[VALUE_COL].Style.ForeColor = FontColor;

                        if (!coIsduParam.boAllowSubIndexAccess_m && (0 != coIsduParam.u8Subindex_m))
                        {
                            Parameter_dataGridView.Rows[rowIndex].Cells[1].Style.BackColor = SUBIDX_NULL_ONLY;
                        }
                    }
                    CalcAuthCrc_button.Enabled = coCurrentIsduData.boFS_m;
                    CalcTechParCrc_button.Enabled = coCurrentIsduData.boFS_m;
                    CalcProtParCRC_button.Enabled = coCurrentIsduData.boFS_m;
                    UpdateList_button.Enabled = true;
                    UpdateDevice_button.Enabled = true;

                    Parameter_dataGridView.CellValueChanged += Parameter_dataGridView_CellValueChanged; // re-enable value change event handler to mark changed values

                }
            }
        }

        /// <summary>
        /// Reads every subindex 0 row whose access text contains "R", which covers both "R" and
        /// "R/W". A RecordT or ArrayT row then also refreshes its subindex rows through vReadIsdu.
        /// This handler has no try/catch of its own.
        /// </summary>
        private void UpdateList_button_Click(object sender, EventArgs e)
        {
            IsduParamList coCurrentIsduData = null;
            vGetIoddData((int)PortNumber_numericUpDown.Value, ref coCurrentIsduData);

            if (coCurrentIsduData != null)
            {
                foreach (DataGridViewRow row in Parameter_dataGridView.Rows)
                {
                    if (row.Cells[1].Value.ToString().Equals("0") && row.Cells[3].Value.ToString().Contains("R")) // update only R variables
                    {
                        vReadIsdu(row);
                    }
                }
            }
        }

        /// <summary>
        /// Collects the rows marked CHANGED_COLOR and writes each collected row once through
        /// vWriteIsdu. A row that cannot be written by subindex is replaced by the writable
        /// subindex 0 row of the same index. Example: subindices 1 and 2 of a record index are
        /// edited and both are greyed. The first adds the index's subindex 0 row, the second finds
        /// it already listed, and one record write sends both values.
        /// </summary>
        private void UpdateDevice_button_Click(object sender, EventArgs e)
        {
            IsduParamList coCurrentIsduData = null;
            vGetIoddData((int)PortNumber_numericUpDown.Value, ref coCurrentIsduData);
            List<DataGridViewRow> coUpdateList = new List<DataGridViewRow>();

            if (coCurrentIsduData != null)
            {
                foreach (DataGridViewRow row in Parameter_dataGridView.Rows)
                {
                    if (row.Cells[VALUE_COL].Style.BackColor == CHANGED_COLOR)
                    {
                        if (row.Cells[1].Value.ToString().Equals("0") || (row.Cells[1].Style.BackColor != SUBIDX_NULL_ONLY))   // update only variables with subindex 0 or access by subindex allowed
                        {
                            coUpdateList.Add(row);
                        }
                        else
                        {
                            foreach (DataGridViewRow write_row in Parameter_dataGridView.Rows)
                            {
                                if (write_row.Cells[0].Value.ToString().Equals(row.Cells[0].Value.ToString())    // update write variables with subindex 0 only and no subindex access
                                    && write_row.Cells[1].Value.ToString().Equals("0") && write_row.Cells[3].Value.ToString().Contains("W"))
                                {
                                    if (coUpdateList.Contains(write_row))
                                    {
                                        break;  // not write value twice
                                    }
                                    coUpdateList.Add(write_row);
                                    break;
                                }
                            }
                        }
                    }
                }

                foreach (DataGridViewRow row in coUpdateList)
                {
                    vWriteIsdu(row);
                }
            }
        }

        /// <summary>
        /// Fires only while attached, which is during user editing and never during the grid fills
        /// in vReadIsdu or the port change. The coloured cell is what Update Device later collects.
        /// </summary>
        private void Parameter_dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            Parameter_dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = CHANGED_COLOR;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It creates the six text columns in the order that the cell
        /// positions and VALUE_COL assume, disables adding and deleting rows, allows only single
        /// full-row selection, limits the port selector to 1..255, and wires every button and grid
        /// event handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IsduParam_View));
            this.Parameter_dataGridView = new System.Windows.Forms.DataGridView();
            this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ISDU_Form = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Write_button = new System.Windows.Forms.Button();
            this.Read_button = new System.Windows.Forms.Button();
            this.CalcAuthCrc_button = new System.Windows.Forms.Button();
            this.CalcTechParCrc_button = new System.Windows.Forms.Button();
            this.CalcProtParCRC_button = new System.Windows.Forms.Button();
            this.PortNumber_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.PortNumber_label = new System.Windows.Forms.Label();
            this.UpdateList_button = new System.Windows.Forms.Button();
            this.UpdateDevice_button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Parameter_dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PortNumber_numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // Parameter_dataGridView
            // 
            this.Parameter_dataGridView.AllowUserToAddRows = false;
            this.Parameter_dataGridView.AllowUserToDeleteRows = false;
            this.Parameter_dataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.Parameter_dataGridView, "Parameter_dataGridView");
            this.Parameter_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Parameter_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Index,
            this.SubIndex,
            this.ISDU_Form,
            this.RW,
            this.DataType,
            this.Value});
            this.Parameter_dataGridView.MultiSelect = false;
            this.Parameter_dataGridView.Name = "Parameter_dataGridView";
            this.Parameter_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Parameter_dataGridView.SelectionChanged += new System.EventHandler(this.selectionChanged);
            // 
            // Index
            // 
            resources.ApplyResources(this.Index, "Index");
            this.Index.Name = "Index";
            this.Index.ReadOnly = true;
            // 
            // SubIndex
            // 
            resources.ApplyResources(this.SubIndex, "SubIndex");
            this.SubIndex.Name = "SubIndex";
            this.SubIndex.ReadOnly = true;
            // 
            // ISDU_Form
            // 
            resources.ApplyResources(this.ISDU_Form, "ISDU_Form");
            this.ISDU_Form.Name = "ISDU_Form";
            this.ISDU_Form.ReadOnly = true;
            // 
            // RW
            // 
            resources.ApplyResources(this.RW, "RW");
            this.RW.Name = "RW";
            this.RW.ReadOnly = true;
            // 
            // DataType
            // 
            resources.ApplyResources(this.DataType, "DataType");
            this.DataType.Name = "DataType";
            this.DataType.ReadOnly = true;
            // 
            // Value
            // 
            this.Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Value, "Value");
            this.Value.Name = "Value";
            // 
            // Write_button
            // 
            resources.ApplyResources(this.Write_button, "Write_button");
            this.Write_button.Name = "Write_button";
            this.Write_button.UseVisualStyleBackColor = true;
            this.Write_button.Click += new System.EventHandler(this.Write_button_Click);
            // 
            // Read_button
            // 
            resources.ApplyResources(this.Read_button, "Read_button");
            this.Read_button.Name = "Read_button";
            this.Read_button.UseVisualStyleBackColor = true;
            this.Read_button.Click += new System.EventHandler(this.Read_button_Click);
            // 
            // CalcAuthCrc_button
            // 
            resources.ApplyResources(this.CalcAuthCrc_button, "CalcAuthCrc_button");
            this.CalcAuthCrc_button.Name = "CalcAuthCrc_button";
            this.CalcAuthCrc_button.UseVisualStyleBackColor = true;
            this.CalcAuthCrc_button.Click += new System.EventHandler(this.CalcAuthCrc_button_Click);
            // 
            // CalcTechParCrc_button
            // 
            resources.ApplyResources(this.CalcTechParCrc_button, "CalcTechParCrc_button");
            this.CalcTechParCrc_button.Name = "CalcTechParCrc_button";
            this.CalcTechParCrc_button.UseVisualStyleBackColor = true;
            this.CalcTechParCrc_button.Click += new System.EventHandler(this.CalcTechParCrc_button_Click);
            // 
            // CalcProtParCRC_button
            // 
            resources.ApplyResources(this.CalcProtParCRC_button, "CalcProtParCRC_button");
            this.CalcProtParCRC_button.Name = "CalcProtParCRC_button";
            this.CalcProtParCRC_button.UseVisualStyleBackColor = true;
            this.CalcProtParCRC_button.Click += new System.EventHandler(this.CalcProtParCRC_button_Click);
            // 
            // PortNumber_numericUpDown
            // 
            resources.ApplyResources(this.PortNumber_numericUpDown, "PortNumber_numericUpDown");
            this.PortNumber_numericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.PortNumber_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PortNumber_numericUpDown.Name = "PortNumber_numericUpDown";
            this.PortNumber_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PortNumber_numericUpDown.ValueChanged += new System.EventHandler(this.PortNumber_numericUpDown_ValueChanged);
            // 
            // PortNumber_label
            // 
            resources.ApplyResources(this.PortNumber_label, "PortNumber_label");
            this.PortNumber_label.Name = "PortNumber_label";
            // 
            // UpdateList_button
            // 
            resources.ApplyResources(this.UpdateList_button, "UpdateList_button");
            this.UpdateList_button.Name = "UpdateList_button";
            this.UpdateList_button.UseVisualStyleBackColor = true;
            this.UpdateList_button.Click += new System.EventHandler(this.UpdateList_button_Click);
            // 
            // UpdateDevice_button
            // 
            resources.ApplyResources(this.UpdateDevice_button, "UpdateDevice_button");
            this.UpdateDevice_button.Name = "UpdateDevice_button";
            this.UpdateDevice_button.UseVisualStyleBackColor = true;
            this.UpdateDevice_button.Click += new System.EventHandler(this.UpdateDevice_button_Click);
            // 
            // IsduParam_View
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UpdateDevice_button);
            this.Controls.Add(this.UpdateList_button);
            this.Controls.Add(this.PortNumber_label);
            this.Controls.Add(this.PortNumber_numericUpDown);
            this.Controls.Add(this.CalcProtParCRC_button);
            this.Controls.Add(this.CalcTechParCrc_button);
            this.Controls.Add(this.CalcAuthCrc_button);
            this.Controls.Add(this.Read_button);
            this.Controls.Add(this.Write_button);
            this.Controls.Add(this.Parameter_dataGridView);
            this.Name = "IsduParam_View";
            ((System.ComponentModel.ISupportInitialize)(this.Parameter_dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PortNumber_numericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
