/*
 * A WinForms control that runs a sensitivity sweep: on start it reads the test parameters from its
 * controls, asks the master through SMILib which ports are operating and on which track and slot
 * each one sits, opens the attenuator serial port, resets the reverberation chamber and writes a
 * CSV header. A worker thread then takes over. For each chamber position it raises the attenuation
 * one dB at a time while sending PDOut frames to every connected port, and after each dB calls
 * vGetTestData to read error counters, RSSI and LQI and append one CSV row. A sweep ends when the
 * packet error percentage rises above the limit after at least one reading under it; the last
 * passing attenuation then gives one TIS sample, and the samples are averaged. The UI thread and
 * the worker share the boSimulate flag, the result file and the sweep state fields. The chamber
 * reports its moves through an event that updates the fields OnPaint uses for drawing.
 */
namespace IOLW_Master_GUI {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Threading;
	using System.Windows.Forms;
	using System.IO.Ports;
	using IOLM_SMI;
	using System.IO;
	using System.Drawing.Drawing2D;

	public class TISTest_View : UserControl {
		/// <summary>
		/// Declared order matters: buttonStartSim_Click compares the combo box's SelectedIndex with
		/// (int)MASTER, so MASTER must stay at 0.
		/// </summary>
		private enum eSource { MASTER, DEVICE };
		/// <summary>
		/// Per master port, indexed by port number minus one; filled by vCheckPortmapping from the
		/// port status and readback configuration.
		/// </summary>
		private struct sPortMapping {
			public byte u8Track;
			public byte u8Slot;
			public byte u8MaxRetry;
			public bool boPortConnected;
		}

		private const int C_USED_TRACKS = 5;
		private const int C_USED_SLOTS_PER_USED_TRACKS = 8;
		/// <summary>
		/// Placed in every slot of an active track before reading, so a slot whose counter could
		/// not be read is recognised as unknown.
		/// </summary>
		private const ushort C_VALIDATION_ERROR = 0xFFFF;
		/// <summary>
		/// Dividing a master error counter by this value gives the error fraction, e.g. 2048 / 4096
		/// = 0.5, which is 50 %.
		/// </summary>
		private const double C_NORMALIZING_FACTOR_PEP = 4096;
		/// <summary>
		/// Number of PDOut cycles sent at each attenuation value; at the minimum 10 ms cycle time
		/// this is at least 46 s per dB.
		/// </summary>
		private const int C_CYCLIC_FRAMES_PER_ONE_STEP = 4608;

		/// <summary>
		/// Failed PDOut calls per port (index port minus one); 40 entries, the same as the EUT port
		/// spinner's maximum. Cleared at start and after each result row.
		/// </summary>
		private int[] iServiceError = new int[40];

		/// <summary>
		/// Both public members must be set before a test starts: vGetTestData logs read failures to
		/// the text box, and every master call goes through coLib_m.
		/// </summary>
		public RichTextBox log_richTextBox_m;
		public SMILib coLib_m;
		/// <summary>
		/// Run flag written by the UI thread (start and stop buttons) and polled by the worker
		/// thread between PDOut calls, cycles and sweeps.
		/// </summary>
		private bool boSimulate;
		/// <summary>
		/// Set by vCheckPortmapping from the master identification; stays 0 when that reply is not
		/// a master ident block.
		/// </summary>
		private int iMaxNumberOfPorts;

		/// <summary>
		/// Created on the first test start and reused by later runs.
		/// </summary>
		private RevChamber revChamber;
		/// <summary>
		/// Text set by ChamberState and shown in the per-step log line.
		/// </summary>
		private string chamberAction = "";

		/// <summary>
		/// Antenna number and chamber positions drawn by OnPaint; wallCeilSteps and turnTableSteps
		/// are the full ranges that the current positions are divided by.
		/// </summary>
		private int antennaUsed = 1;
		private int wallCeilSteps = 5;
		private int turnTableSteps = 10;
		private int wallCurentStep;
		private int turnCurentStep;
		/// <summary>
		/// Array length equals iMaxNumberOfPorts; it is reallocated only when a master ident block
		/// is received.
		/// </summary>
		private sPortMapping[] asuPortMapping;
		/// <summary>
		/// True for each track that has at least one port configured on it; vGetTestData queries
		/// only those tracks.
		/// </summary>
		public Boolean[] aboTrackActive = new Boolean[C_USED_TRACKS];
		/// <summary>
		/// Open between test start and stop; boResultFileOpen tells the stop button whether there
		/// is anything to close.
		/// </summary>
		private StreamWriter Resultfile;
		private bool boResultFileOpen;

		private int i32ActualChamberStep = 1;         // 1...150; 1...300; 1...600; 1...1500
		/// <summary>
		/// Sweep state for the current chamber position, reset by vDataSimulation before each sweep
		/// and updated by vGetTestData after each dB.
		/// </summary>
		private byte u8ActualAttenuation;
		private bool boTISLevelFound;
		private bool boAtLeastOneValidPEPResult;
		private byte u8LastValidAttenuation;
		private int i32ReadFailCounter;
		private bool boInvalidMeasure = false;

		/// <summary>
		/// Test parameters copied from the controls when the test starts, so the worker thread does
		/// not read the controls.
		/// </summary>
		private bool boEUTMaster = true;
		private int i32SourcePort = 1;
		private double dSetupOffset;
		private double dTxPower;
		private byte u8AttenuationStart;
		private byte u8AttenuationStop = 100;
		/// <summary>
		/// Running TIS mean: dTempTISSum adds one sample per chamber position whose level was
		/// found, and i32SuccesfullSteps counts them.
		/// </summary>
		private double dTempTISSum;
		private int i32SuccesfullSteps;
		private double dTotalIsoSensitivity;
		private int s323TotalChamberFaults;
		private double dPEPLimitPercent = 30;
		/// <summary>
		/// Attenuator port; created on the first open and reused after closing.
		/// </summary>
		private SerialPort coSerPortAtt_m;


		/// <summary>
		/// Fills the COM port lists and the sequence and EUT side selectors. Two separate port
		/// arrays are used so the two combo boxes do not share one binding position.
		/// </summary>
		public TISTest_View() {
			InitializeComponent();

			String[] strPortsAvailable = SerialPort.GetPortNames();
			String[] strAttPortsAvailable = SerialPort.GetPortNames();

			comboBox_ChPort.DataSource = strPortsAvailable;
			comboBox_AttPort.DataSource = strAttPortsAvailable;
			comboBox_Sequence.DataSource = Enum.GetValues(typeof(Sequence));
			comboBox_Sequence.SelectedItem = Sequence.SEQ_150_STEPS;
			comboBox_Source.DataSource = Enum.GetValues(typeof(eSource));
			comboBox_Source.SelectedItem = eSource.MASTER;

			log_richTextBox.HideSelection = false;
			button_SendAtt.Enabled = false;

			log_richTextBox.AppendText("Select COM ports for chamber and attenuator and press <Start TIS Test.>\n");
		}

		/// <summary>
		/// Runs on the worker thread after each attenuation step. It reads per-slot error counters
		/// and RSSI for every active track, then writes one CSV row for the EUT port: master
		/// errors, PEP and LQI, both RSSI values, the device LQI, the device error and frame
		/// counts, the TIS status, the running TIS and the total chamber faults. The side chosen as
		/// EUT decides whether the sweep stops. Two failed reads in a row also stop it.
		/// </summary>
		private void vGetTestData() {
			bool boSuccess = false;
			try {
				sbyte s8LQI_D;
				ushort[,] aau16Errors = new ushort[C_USED_TRACKS, C_USED_SLOTS_PER_USED_TRACKS];
				sbyte[,] aau8RSSI_M = new sbyte[C_USED_TRACKS, C_USED_SLOTS_PER_USED_TRACKS];
				sbyte[,] aau8RSSI_D = new sbyte[C_USED_TRACKS, C_USED_SLOTS_PER_USED_TRACKS];
				IOL_EErrorType eErrorType;
				int i32PortNumber;
				string strActualTimeString;

				for (int i32TrackNum = 1; i32TrackNum <= C_USED_TRACKS; i32TrackNum++) {
					if (aboTrackActive[i32TrackNum - 1]) {
						// The first port of each track is asked for that track's lists, e.g. track
						// 3 gives port 5.
						i32PortNumber = (i32TrackNum - 1) * 2 + 1;
						byte[] au8ErrorCounter = new byte[1];
						byte[] au8MasterRSSILevel = new byte[1];
						byte[] au8DevRSSILevel = new byte[1];
						// Each one-byte array carries the requested list ID into Settings; after a
						// successful call it is read as the list itself, two bytes per slot for
						// the error counters and one byte per slot for the RSSI levels.
						au8ErrorCounter[0] = (byte)ArgBlockSettings.IOLM_SMI_EArgBlockID.SETTINGS_ERROR_COUNTER_LIST;
						au8DevRSSILevel[0] = (byte)ArgBlockSettings.IOLM_SMI_EArgBlockID.SETTINGS_RSSI_LEVEL_DEVICE_LIST;
						au8MasterRSSILevel[0] = (byte)ArgBlockSettings.IOLM_SMI_EArgBlockID.SETTINGS_RSSI_LEVEL_MASTER_LIST;
						for (int i32SlotNum = 0; i32SlotNum < C_USED_SLOTS_PER_USED_TRACKS; i32SlotNum++) {
							aau16Errors[i32TrackNum - 1, i32SlotNum] = C_VALIDATION_ERROR;
						}
						// The three lists are fetched in order and the first failure skips the
						// rest, so a track's slots keep the unknown marker unless all three calls
						// succeed.
						eErrorType = coLib_m.Settings(i32PortNumber, ref au8ErrorCounter);

						if (eErrorType != IOL_EErrorType.IOL_E_NO_ERROR) {
							log_richTextBox_m.AppendText("Failed with Error " + eErrorType.ToString() + "\n");
						}
						else if(coLib_m.Settings(i32PortNumber, ref au8DevRSSILevel) != IOL_EErrorType.IOL_E_NO_ERROR) {
							log_richTextBox_m.AppendText("Failed with Error " + eErrorType.ToString() + "\n");
						}
						else if(coLib_m.Settings(i32PortNumber, ref au8MasterRSSILevel) != IOL_EErrorType.IOL_E_NO_ERROR) {
							log_richTextBox_m.AppendText("Failed with Error " + eErrorType.ToString() + "\n");
						} else {
							for (int i32SlotNum = 0; i32SlotNum < C_USED_SLOTS_PER_USED_TRACKS; i32SlotNum++) {
								// Little-endian 16-bit counter per slot, e.g. bytes 0x34, 0x12
								// give 0x1234 = 4660.
								ushort u16Error = (ushort)au8ErrorCounter[i32SlotNum * 2];
								u16Error |= (ushort)((ushort)(au8ErrorCounter[i32SlotNum * 2 + 1]) << 8);
								aau16Errors[i32TrackNum - 1, i32SlotNum] = (ushort)u16Error;
								// RSSI bytes are reinterpreted as signed, so 0xC4 becomes -60.
								aau8RSSI_M[i32TrackNum - 1, i32SlotNum] = (sbyte)au8MasterRSSILevel[i32SlotNum];
								aau8RSSI_D[i32TrackNum - 1, i32SlotNum] = (sbyte)au8DevRSSILevel[i32SlotNum];
							}
						}
					}
				}
				strActualTimeString = DateTime.Now.ToString("dd-MM-yyyy_HH_mm_ss");
				// Row starts with time, chamber position and attenuation; the port block follows
				// only when the EUT port is connected.
				Resultfile.Write(strActualTimeString + ";" + i32ActualChamberStep.ToString() + ";" + u8ActualAttenuation.ToString() + ";");

				if (asuPortMapping[i32SourcePort - 1].boPortConnected) //If port is connected
				{
					Resultfile.Write(i32SourcePort.ToString() + ";");
					// The EUT port's track and slot locate its counter in the per-track arrays.
					if (aau16Errors[asuPortMapping[i32SourcePort - 1].u8Track - 1, asuPortMapping[i32SourcePort - 1].u8Slot] != C_VALIDATION_ERROR) {
						double dPEPPercent = 0;
						double dLQI_M = 0;
						// Example: 1024 errors give 1024 * 100 / 4096 = 25.00 %.
						dPEPPercent = aau16Errors[asuPortMapping[i32SourcePort - 1].u8Track - 1, asuPortMapping[i32SourcePort - 1].u8Slot] * 100 / C_NORMALIZING_FACTOR_PEP;
						dLQI_M = dCalcLQI(aau16Errors[asuPortMapping[i32SourcePort - 1].u8Track - 1, asuPortMapping[i32SourcePort - 1].u8Slot],
							asuPortMapping[i32SourcePort - 1].u8MaxRetry);
						Resultfile.Write(aau16Errors[asuPortMapping[i32SourcePort - 1].u8Track - 1, asuPortMapping[i32SourcePort - 1].u8Slot].ToString() + ";"
							+ dPEPPercent.ToString("0.00") + ";" + dLQI_M.ToString("0.0") + ";");
						// In master mode only the master side counter decides success and the end
						// of the sweep; the values are still written to the file in both modes.
						if (boEUTMaster) {
							this.log_richTextBox.Invoke(new MethodInvoker(delegate () {
								this.log_richTextBox.AppendText("Errors_M: " + aau16Errors[asuPortMapping[i32SourcePort - 1].u8Track - 1,
								      asuPortMapping[i32SourcePort - 1].u8Slot].ToString().PadLeft(4) + "; PEP_M: " + dPEPPercent.ToString("N1").PadLeft(5)
								      + "; LQI_M: " + dLQI_M.ToString("N1").PadLeft(5)
								      + "; RSSI_M: " + aau8RSSI_M[asuPortMapping[i32SourcePort - 1].u8Track - 1,
								       asuPortMapping[i32SourcePort - 1].u8Slot].ToString().PadLeft(4));
							}));
							boSuccess = true;
							i32ReadFailCounter = 0;
							// Above the limit: if an earlier dB at this chamber position passed,
							// the level is found; if the very first reading already fails, the
							// position is marked invalid. Example with limit 30: 41 dB gives 12 %,
							// 42 dB gives 35 %, so 41 is the last valid attenuation.
							if (dPEPPercent > dPEPLimitPercent) {
								if (boAtLeastOneValidPEPResult) {
									boTISLevelFound = true;
								}
								else {
									boInvalidMeasure = true;
								}
							}
							else {
								boAtLeastOneValidPEPResult = true;
								u8LastValidAttenuation = u8ActualAttenuation;
							}

						}
					}
					else {
						Resultfile.Write("unknown;unknown;unknown;");
					}
					//Write RSSI values
					Resultfile.Write(aau8RSSI_M[asuPortMapping[i32SourcePort - 1].u8Track - 1, asuPortMapping[i32SourcePort - 1].u8Slot].ToString() + ";");
					Resultfile.Write(aau8RSSI_D[asuPortMapping[i32SourcePort - 1].u8Track - 1, asuPortMapping[i32SourcePort - 1].u8Slot].ToString() + ";");



					// Device-side quality indicator, read on request from the EUT port as index
					// and subindex 0.
					ArgBlockOnRequestData uiArgBlockReadOnRequest = new ArgBlockOnRequestData
					{
						u16Index = Convert.ToUInt16(CParameterDefinition.cOd_CMD_VALIDATION_QUALITY_INDICATOR_DEVICE),
						u8Subindex = 0
					};
					s8LQI_D = 0;
					ArgBlock uiArgBlockRead;
					eErrorType = coLib_m.DeviceRead(i32SourcePort, uiArgBlockReadOnRequest, out uiArgBlockRead);

					if (eErrorType != IOL_EErrorType.IOL_E_NO_ERROR) {
						Resultfile.Write("unknown" + ";");
					}
					else if ((uiArgBlockRead.eArgBlockID == IOLM_SMI_EArgBlockID.IOLM_SMI_ON_REQ_DS_ID ||
					     uiArgBlockRead.eArgBlockID == IOLM_SMI_EArgBlockID.IOLM_SMI_ON_REQ_PD_ID)) {
						ArgBlockOnRequestData test = (ArgBlockOnRequestData)uiArgBlockRead;
						// The first data byte is taken as a signed value.
						s8LQI_D = (sbyte) test.au8Data[0];
						Resultfile.Write(s8LQI_D.ToString() + ";");
					}
					else {
						Resultfile.Write("unknown" + ";");
					}

					//Get PEP Information from device data
					uiArgBlockReadOnRequest.u16Index = Convert.ToUInt16(CParameterDefinition.cOD_CMD_VALIDATION_ERROR_COUNT_DEVICE);
					uiArgBlockReadOnRequest.u8Subindex = 0;

					eErrorType = coLib_m.DeviceRead(i32SourcePort, uiArgBlockReadOnRequest, out uiArgBlockRead);

					if (eErrorType != IOL_EErrorType.IOL_E_NO_ERROR) {
						Resultfile.Write("unknown"
						                 + ";"

						                 + "unknown"  + ";"
						                 + "unknown"  + ";");
					}
					else if ((uiArgBlockRead.eArgBlockID == IOLM_SMI_EArgBlockID.IOLM_SMI_ON_REQ_DS_ID ||
					     uiArgBlockRead.eArgBlockID == IOLM_SMI_EArgBlockID.IOLM_SMI_ON_REQ_PD_ID)) {
						ArgBlockOnRequestData uiArgBlockData = (ArgBlockOnRequestData)uiArgBlockRead;
						ushort u16DeviceErrors = 0;
						ushort u16DeviceFrames = 0;
						double dDevicePEPPercent = 0;

						// Big-endian pairs: bytes 0 and 1 hold the errors, bytes 2 and 3 hold the
						// frames, e.g. 0x00 0x96 and 0x01 0xF4 give 150 errors in 500 frames.
						u16DeviceErrors = (ushort)(uiArgBlockData.au8Data[1]);
						u16DeviceErrors |= (ushort)((ushort)(uiArgBlockData.au8Data[0]) << 8);
						u16DeviceFrames = (ushort)(uiArgBlockData.au8Data[3]);
						u16DeviceFrames |= (ushort)((ushort)(uiArgBlockData.au8Data[2]) << 8);
						// A zero frame count would divide by zero, so such a reply is written as
						// unknown instead.
						if (u16DeviceFrames > 0) {
							// Example: 150 * 100 / 500 = 30.00 %.
							dDevicePEPPercent = (double)u16DeviceErrors * 100 / u16DeviceFrames;
							Resultfile.Write(u16DeviceErrors.ToString()
							                 + ";"
							                 + u16DeviceFrames.ToString()
							                 + ";" + dDevicePEPPercent.ToString("0.00")
							                 + ";");
							// In device mode this device-side result drives the same limit
							// decision as the master result does in master mode.
							if (!boEUTMaster) {
								this.log_richTextBox.Invoke(new MethodInvoker(delegate () {
									this.log_richTextBox.AppendText("Errors_D: " + u16DeviceErrors.ToString().PadLeft(5)
									      + "; Frames_D: " + u16DeviceFrames.ToString().PadLeft(5)
									      + "; PEP_D: " + dDevicePEPPercent.ToString("N1").PadLeft(5)
									      + "; LQI_D: " + s8LQI_D.ToString("N1").PadLeft(5)
									      + "; RSSI_D: " + aau8RSSI_D[asuPortMapping[i32SourcePort - 1].u8Track - 1,
									       asuPortMapping[i32SourcePort - 1].u8Slot].ToString().PadLeft(4));
								}));
								boSuccess = true;
								i32ReadFailCounter = 0;
								if (dDevicePEPPercent > dPEPLimitPercent) {
									if (boAtLeastOneValidPEPResult) {
										boTISLevelFound = true;
									}
									else {
										boInvalidMeasure = true;
									}
								}
								else {
									boAtLeastOneValidPEPResult = true;
									u8LastValidAttenuation = u8ActualAttenuation;
								}
							}
						}
						else {
							Resultfile.Write("unknown"
							                 + ";"
							                 + "unknown" + ";"
							                 + "unknown" + ";");
						}


					}
					else {
						Resultfile.Write("unknown" + ";");
					}
					if (iServiceError[i32SourcePort - 1] != 0) {
						string strTemp = "PDOut Service Error count: " + iServiceError[i32SourcePort - 1].ToString();
					}
				}
				//Write TIS status

				Resultfile.Write(boTISLevelFound.ToString() + ";" + dTotalIsoSensitivity.ToString("0.00") + ";" + s323TotalChamberFaults.ToString() + ";\n");

				// Flushed after each row so the file holds every completed step even if the test
				// is stopped or crashes.
				Resultfile.Flush();
				for(int i = 0; i <40; i++)
				{
					iServiceError[i] = 0;
				}
			}

			catch (Exception ex) {
				this.log_richTextBox.Invoke(new MethodInvoker(delegate () {
					log_richTextBox.AppendText("read results exception: " + ex.Message + "\n");
				}));
			}

			if (boSuccess == false) {
				this.log_richTextBox.Invoke(new MethodInvoker(delegate () {
					log_richTextBox.AppendText("read results failed.");
				}));
				// The counter is cleared by every successful read, so two failures in a row end
				// the sweep. The result is a found level if a passing reading exists, otherwise an
				// invalid position.
				i32ReadFailCounter += 1;
				if (i32ReadFailCounter >= 2) {
					if (boAtLeastOneValidPEPResult) {
						boTISLevelFound = true;
					}
					else {
						boInvalidMeasure = true;
					}
				}
			}
			if (boTISLevelFound) {
				i32SuccesfullSteps += 1;
				// TIS sample = Tx power - setup offset - last valid attenuation, e.g. 10 - 40.0 -
				// 52 = -82.0; the mean over all found positions is kept.
				dTempTISSum = dTempTISSum + (dTxPower - dSetupOffset - u8LastValidAttenuation);
				dTotalIsoSensitivity = dTempTISSum / i32SuccesfullSteps;
			}
			this.log_richTextBox.Invoke(new MethodInvoker(delegate () {
				log_richTextBox.AppendText("\n");
			}));
		}


		/// <summary>
		/// The order matters: the port map must be read before the EUT port can be checked, and the
		/// attenuator must open before the chamber is reset and the file is created. Any failed
		/// check returns before a file or thread exists.
		/// </summary>
		private void buttonStartSim_Click(object sender, EventArgs e) {
			string strFileName;
			string strTimeStamp;
			// Clears the running TIS so a new run does not average with the previous one.
			i32SuccesfullSteps = 0;
			dTempTISSum = 0;
			dTotalIsoSensitivity = 0;

			for (int i = 0; i < 40; i++)
			{
				iServiceError[i] = 0;
			}


			if (comboBox_Source.SelectedIndex == (int)eSource.MASTER) {
				boEUTMaster = true;
			}
			else {
				boEUTMaster = false;
			}

			i32SourcePort = (int)numericUpDown_SourcePort.Value;
			dSetupOffset = (double)numericUpDown_SetupOffset.Value;
			u8AttenuationStart = (byte)numericUpDown_AttStart.Value;
			u8AttenuationStop = (byte)numericUpDown_AttStop.Value;
			dPEPLimitPercent = (double)numericUpDown_PEPLim.Value;
			dTxPower = (double)numericUpDown_TxPower.Value;

			// Equal values are allowed and give a single attenuation step per chamber position.
			if (u8AttenuationStart > u8AttenuationStop) {
				log_richTextBox.AppendText("Invalid attenuation configuration. Start attenuation is greater than stop attenuation.\n");
				return;
			}

			// Refreshes iMaxNumberOfPorts and asuPortMapping, which both checks below read.
			vCheckPortmapping();

			if (i32SourcePort > iMaxNumberOfPorts) {
				log_richTextBox.AppendText("Invalid EUT port number. Max. portnumber of master exceeded.\n");
				return;
			}
			if (asuPortMapping[i32SourcePort - 1].boPortConnected == false) {
				log_richTextBox.AppendText("Invalid EUT port number. Selected port is not connected.\n");
				return;
			}

			if (!Att_COM_Open()) {
				log_richTextBox.AppendText("Could not start test due to Attenuator COM error.\n");
				return;
			}
			
			// Blocks the UI thread for the chamber reset and its fixed wait.
			vInitChamber();

			strTimeStamp = DateTime.Now.ToString("dd-MM-yyyy_HH_mm_ss_");
			strFileName = strTimeStamp + "TIS-TestLog.csv";
			// The timestamped name is relative, so the file is created in the process's working
			// directory.
			Resultfile = new StreamWriter(strFileName);
			boResultFileOpen = true;
			Resultfile.WriteLine("File created;" + strTimeStamp);
			Resultfile.WriteLine("");
			Resultfile.WriteLine("Attenuator COM Port;" + comboBox_AttPort.Text);
			Resultfile.WriteLine("Start Attenuation [dB];" + u8AttenuationStart.ToString());
			Resultfile.WriteLine("Stop Attenuation [dB];" + u8AttenuationStop.ToString());
			Resultfile.WriteLine("Setup Offset [dB];" + dSetupOffset.ToString());
			Resultfile.WriteLine("");
			Resultfile.WriteLine("Rev Chamber COM Port;" + comboBox_ChPort.Text);
			Resultfile.WriteLine("Stirrer Sequence;" + comboBox_Sequence.Text);
			Resultfile.WriteLine("");
			Resultfile.WriteLine("EUT side;" + comboBox_Source.Text);
			Resultfile.WriteLine("EUT port;" + i32SourcePort.ToString());
			Resultfile.WriteLine("EUT track;" + asuPortMapping[i32SourcePort - 1].u8Track.ToString());
			Resultfile.WriteLine("EUT slot;" + asuPortMapping[i32SourcePort - 1].u8Slot.ToString());
			Resultfile.WriteLine("");
			Resultfile.WriteLine("PEP Limit [%];" + dPEPLimitPercent.ToString());
			Resultfile.WriteLine("");

			Resultfile.Write("Time;Chamber step;Att step;");
			// One header block is written per connected port.
			for (int i = 1; i <= iMaxNumberOfPorts; i++) {
				if (asuPortMapping[i - 1].boPortConnected == true) {
					Resultfile.Write("Port;Errors_M;PEP_M;LQI_M;RSSI_M;RSSI_D;LQI_D;Errors_D;Frames_D;PEP_D;TIS detected;TIS;Chamber Command Faults;");
				}
			}
			Resultfile.Write("\n");




			textBoxLog.Invoke(new MethodInvoker(delegate () {
				textBoxLog.Text = "File: " + strFileName;
			}));

			// Set before the thread starts so its first loop check already sees true.
			boSimulate = true;
			Thread tDataSimulation = new Thread(vDataSimulation);
			tDataSimulation.Start();
		}


		/// <summary>
		/// Computes LQI = -7.778 * (MaxRetry + 1) * log10(errors / 4096). Example: 410 errors with
		/// MaxRetry 2 give -23.333 * log10(0.1001) ≈ 23.3. At 4096 errors the result is 0, and
		/// above 4096 it is negative.
		/// </summary>
		private double dCalcLQI(ushort u16Error_p, byte u8MaxRetry_p) {
			// LQI = -7.778 * (MaxRetry + 1) * LOG(Validation_Error_Counter / 4096)
			double dLQI_p = 0;
			double dCoefficient = -7.777777777777778 * (u8MaxRetry_p + 1);
			double dLogArg = u16Error_p / (double)C_NORMALIZING_FACTOR_PEP;

			// log10(0) is undefined, so zero errors are reported as the fixed value 100.
			if (u16Error_p > 0) {
				dLQI_p = dCoefficient * Math.Log10(dLogArg);
			}
			else {
				dLQI_p = 100;
			}
			return dLQI_p;
		}


		/// <summary>
		/// Rebuilds the port map from the master. Each port in OPERATE state is marked connected,
		/// and its track, slot and retry count come from the readback configuration. A reply of the
		/// wrong block type stops the scan, so later ports stay unconnected.
		/// </summary>
		private void vCheckPortmapping() {
			ArgBlock pArgBlock;

			for (int i = 1; i <= C_USED_TRACKS; i++) {
				aboTrackActive[i - 1] = false;
			}

			coLib_m.MasterIdentification(out pArgBlock);
			ArgBlockMasterIdent pMasterIdent = null;
			// Exact type match; any other reply leaves pMasterIdent null and the port count at 0.
			if (pArgBlock.GetType() == typeof(ArgBlockMasterIdent)) {
				pMasterIdent = (ArgBlockMasterIdent)pArgBlock;
			}

			iMaxNumberOfPorts = 0;
			if (pMasterIdent != null) {
				asuPortMapping = new sPortMapping[pMasterIdent.u8MaxNumberOfPorts];
				iMaxNumberOfPorts = pMasterIdent.u8MaxNumberOfPorts;
			}

			for (int i = 1; i <= iMaxNumberOfPorts; i++) {
				asuPortMapping[i - 1].boPortConnected = false;
				asuPortMapping[i - 1].u8Track = 0;
				asuPortMapping[i - 1].u8Slot = 0;
				asuPortMapping[i - 1].u8MaxRetry = 0;

				// Ports whose status call fails are skipped and stay unconnected.
				if (coLib_m.PortStatus(i, out pArgBlock, IOLM_SMI_EArgBlockID.IOLM_SMI_ARGBLOCK_IOLMPORTSTATUS_LIST) == IOL_EErrorType.IOL_E_NO_ERROR) {
					if (pArgBlock.eArgBlockID == IOLM_SMI_EArgBlockID.IOLM_SMI_ARGBLOCK_IOLMPORTSTATUS_LIST) {
						if (((ArgBlockWPortStatusList)pArgBlock).ePortStatusInfo == IOLM_SMI_EPortStatus.IOLM_SMI_IOL_STATUS_OPERATE) {
							asuPortMapping[i - 1].boPortConnected = true;

							if (coLib_m.ReadbackPortConfiguration(i, out pArgBlock, IOLM_SMI_EArgBlockID.IOLM_SMI_ARGBLOCK_IOLMPORTCONFIG_LIST) ==
							    IOL_EErrorType.IOL_E_NO_ERROR) {
								if (pArgBlock.eArgBlockID == IOLM_SMI_EArgBlockID.IOLM_SMI_ARGBLOCK_IOLMPORTCONFIG_LIST) {
									ArgBlockWPortConfigList pPortConfig = (ArgBlockWPortConfigList)pArgBlock;
									// Tracks are 1-based here and index the five-entry
									// active-track array.
									aboTrackActive[pPortConfig.u8Track - 1] = true;
									asuPortMapping[i - 1].u8Slot = pPortConfig.u8Slot;
									asuPortMapping[i - 1].u8Track = pPortConfig.u8Track;
									asuPortMapping[i - 1].u8MaxRetry = pPortConfig.u8MaxRetry;
								}
								else {
									return;
								}
							}
						}
					}
					else {
						// A status reply of the wrong type is reported in the status box and ends
						// the scan.
						this.textBoxStatus.Clear();
						this.textBoxStatus.Text = "Wrong ArgBlock";
						return;
					}
				}
			}
		}


		/// <summary>
		/// Clearing the flag makes the worker stop after its current PDOut call or read. The file
		/// and attenuator port are then closed here on the UI thread.
		/// </summary>
		private void buttonStopSim_Click(object sender, EventArgs e) {
			boSimulate = false;

			if (boResultFileOpen) {
				Resultfile.Flush();
				Resultfile.Close();
				boResultFileOpen = false;
			}

			Att_COM_Close();
		}

		/// <summary>
		/// Worker thread body. For each chamber position it resets the sweep state and steps the
		/// attenuation from start to stop. At each dB it sends 4608 PDOut cycles to all connected
		/// ports and then calls vGetTestData. When the sweep ends it moves the chamber one step, or
		/// stops once the chamber sequence is completed.
		/// </summary>
		private void vDataSimulation() {
			int i32SecCounter;
			int i32CurrentChamberFaults;

			UInt16 u16ActualOdPdOutFrame;


			i32ActualChamberStep = 1;
			i32SecCounter = 10;
			i32CurrentChamberFaults = 0;
			textBoxStatus.Invoke(new MethodInvoker(delegate () {
				textBoxStatus.Clear();
				textBoxStatus.Text = "Test started";
			}));


			byte[] au8CounterPayload = new byte[1];
			au8CounterPayload[0] = 0x00;
			byte[] au8PdOut;

			// Frame layout: bytes 0-1 hold 0x1002 high byte first, byte 2 is 0x01, byte 3 is the
			// payload length (1) and byte 4 is the counter, giving 2 + 1 + 2 = 5 bytes.
			u16ActualOdPdOutFrame = 0x1002;

			au8PdOut = new byte[2 + au8CounterPayload.Count() + 2];
			au8PdOut[0] = (byte)HelperFuntions.GetBits(u16ActualOdPdOutFrame, 8, 8);
			au8PdOut[1] = (byte)HelperFuntions.GetBits(u16ActualOdPdOutFrame, 0, 8);
			au8PdOut[2] = 0x01;

			au8PdOut[3] = (byte)au8CounterPayload.Count();
			au8CounterPayload.CopyTo(au8PdOut, 4);


			while (boSimulate) {
				// Adds the chamber's reported command fault count to the running total shown in
				// the log and the CSV.
				i32CurrentChamberFaults = revChamber.s32GetCommandFaultNumber();
				s323TotalChamberFaults = s323TotalChamberFaults + i32CurrentChamberFaults;
				log_richTextBox.Invoke(new MethodInvoker(delegate () {
					log_richTextBox.AppendText("Current reverberation chamber step " + i32ActualChamberStep.ToString() + 
					      ". " +chamberAction+ 
					      ". (Command Faults: current " + i32CurrentChamberFaults.ToString() + 
					      ", total " + s323TotalChamberFaults.ToString() +")\n");
				}));

				u8ActualAttenuation = u8AttenuationStart;  //Set attenuator to start attentuation

				// Each chamber position starts a fresh sweep, so results from the previous
				// position do not end this one early.
				boTISLevelFound = false;                   //Start with unknown TIS level;
				boAtLeastOneValidPEPResult = false;
				u8LastValidAttenuation = 0;        //Set by default to zero, because a valid result is not detected by now.
				i32ReadFailCounter = 0;
				boInvalidMeasure = false;

				// The sweep ends when the stop attenuation is passed, a level is found, the
				// position is marked invalid, or the test is stopped.
				while ((u8ActualAttenuation <= u8AttenuationStop) && (!boTISLevelFound) && (boSimulate == true) && (boInvalidMeasure == false)) {
					i32SecCounter = 10;
					Att_COM_Send(u8ActualAttenuation);



					log_richTextBox.Invoke(new MethodInvoker(delegate () {
						log_richTextBox.AppendText("Att: " + u8ActualAttenuation.ToString());
					}));
					for (int i = 0; i < C_CYCLIC_FRAMES_PER_ONE_STEP; i++) {
						if (!boSimulate) {
							break;
						}
						// The byte counter changes with every frame and wraps from 255 to 0.
						au8CounterPayload[0]++;
						au8CounterPayload.CopyTo(au8PdOut, 4);
						for (int j = 1; j <= iMaxNumberOfPorts; j++) {
							if (!boSimulate) {
								break;
							}
							if (asuPortMapping[j - 1].boPortConnected) {
								if (coLib_m.PDOut(j, au8PdOut) != IOL_EErrorType.IOL_E_NO_ERROR) {
										iServiceError[j-1]++;
								}
							}
						}
						// The cycle time control sets the pause between PDOut rounds, 10 ms at
						// minimum.
						Thread.Sleep((int)simCycleTime_Select.Value);
						// Prints about ten progress dots per step. i32SecCounter starts at 10, so
						// the first dot appears when 100 * i / 4608 reaches 9 (i = 415), the next
						// at 19, and so on.
						if (((100 * i) / C_CYCLIC_FRAMES_PER_ONE_STEP) >= i32SecCounter - 1) {
							log_richTextBox.Invoke(new MethodInvoker(delegate () {
								log_richTextBox.AppendText(".");
							}));
							i32SecCounter += 10;
						}
					}
					vGetTestData();
					Thread.Sleep(10);
					u8ActualAttenuation++;
				}
				this.textBoxStatus.Invoke(new MethodInvoker(delegate () {
					textBoxStatus.Clear();
					textBoxStatus.Text = "Steps (completed: " + i32ActualChamberStep.ToString() 
					                           + "; ok: " + i32SuccesfullSteps.ToString() + "); TIS-Level: " + dTotalIsoSensitivity.ToString("0.000");
				}));
				// Step is retried every 100 ms until it reports success, and only then does the
				// position counter advance.
				if (revChamber.Completed() == false) {
					while (revChamber.Step() == false) {
						Thread.Sleep(100);
					}
					i32ActualChamberStep++;
				}
				else {
					log_richTextBox.Invoke(new MethodInvoker(delegate () {
						log_richTextBox.AppendText("Reverberation chamber steps completed.\n");
					}));
					boSimulate = false;
				}
			}

			log_richTextBox.Invoke(new MethodInvoker(delegate () {
				log_richTextBox.AppendText("TIS-Test thread closed.\n");
			}));
			return;
		}

		private void button_ConnectAtt_Click(object sender, EventArgs e) {
			if (!Att_COM_Open()) {
				log_richTextBox.AppendText("Could not connect to Attenuator COM port.\n");
			}
		}

		private void button_DisconnectAtt_Click(object sender, EventArgs e) {
			Att_COM_Close();
		}

		/// <summary>
		/// Opens the attenuator at 115200 baud, 8N1, on the selected port and enables the manual
		/// Send button. Returns true if the port is already open; returns false and logs the error
		/// if opening fails.
		/// </summary>
		private bool Att_COM_Open() {
			bool success = false;

			if (coSerPortAtt_m == null) {
				coSerPortAtt_m = new SerialPort();
			}

			if (!coSerPortAtt_m.IsOpen) {
				coSerPortAtt_m.PortName = comboBox_AttPort.Text;
				coSerPortAtt_m.BaudRate = 115200;
				coSerPortAtt_m.DataBits = 8;
				coSerPortAtt_m.Parity = System.IO.Ports.Parity.None;
				coSerPortAtt_m.StopBits = System.IO.Ports.StopBits.One;

				try {
					coSerPortAtt_m.Open();
					if (coSerPortAtt_m.IsOpen == false) {
						log_richTextBox.AppendText("Open Attenuator at port " + comboBox_AttPort.Text + " failed.\n");
					}
					else {
						log_richTextBox.AppendText("Open Attenuator at port " + comboBox_AttPort.Text + " ok.\n");
						button_SendAtt.Enabled = true;
						success = true;
					}
				}
				catch {
					log_richTextBox.AppendText("ERROR: Cannot open Attenuator at port" + comboBox_AttPort.Text + ".\n");
				}
			}
			else {
				log_richTextBox.AppendText("Attenuator port " + comboBox_AttPort.Text + " is already open.\n");
				success = true;
			}
			return success;
		}

		/// <summary>
		/// Closing also disables manual Send, since Att_COM_Send writes only to an open port.
		/// </summary>
		private void Att_COM_Close() {
			if (coSerPortAtt_m == null) {
				log_richTextBox.AppendText("Attenuator port " + comboBox_AttPort.Text + " is not configured.\n");
				return;
			}

			if (coSerPortAtt_m.IsOpen) {
				coSerPortAtt_m.Close();
				button_SendAtt.Enabled = false;
				log_richTextBox.AppendText("Close Attenuator at port " + comboBox_AttPort.Text + " ok.\n");
			}
			else {
				log_richTextBox.AppendText("Attenuator port " + comboBox_AttPort.Text + " is already closed.\n");
			}
		}

		/// <summary>
		/// Sends the attenuation in dB as a single raw byte; nothing is sent while the port is
		/// closed.
		/// </summary>
		private void Att_COM_Send(byte u8Att_p) {
			byte[] au8TxData = new byte[1];
			if (coSerPortAtt_m.IsOpen) {
				//Stream mode
				au8TxData[0] = u8Att_p;
				coSerPortAtt_m.Write(au8TxData, 0, 1);
			}
		}



		private void button_SendAtt_Click(object sender, EventArgs e) {
			byte u8Att;

			u8Att = (byte)numericUpDown_Att.Value;
			Att_COM_Send(u8Att);

		}

		/// <summary>
		/// Also hooks OnPaint to the picture box and repaints it, so the chamber drawing shows
		/// without starting a test.
		/// </summary>
		private void button_COMRefresh_Click(object sender, EventArgs e) {

			string[] strPortsAvailable = SerialPort.GetPortNames();
			string[] strAttPortsAvailable = SerialPort.GetPortNames();

			comboBox_ChPort.DataSource = strPortsAvailable;
			comboBox_AttPort.DataSource = strAttPortsAvailable;

			ChamberVisualisation.Paint += new PaintEventHandler(this.OnPaint);
			ChamberVisualisation.Invoke(new MethodInvoker(delegate () {
				ChamberVisualisation.Refresh();
			}));
		}

		/// <summary>
		/// Handler for the chamber's stepState event. It updates the antenna number and wall or
		/// table position by the chamber's current direction, and GO_HOME resets both positions to
		/// 0. Invoke runs the repaint on the UI thread whichever thread raised the event.
		/// </summary>
		private void ChamberState(ControlSteps controlStep_p) {
			switch (controlStep_p) {
				case ControlSteps.SET_WALL_STEER:
					antennaUsed = 1;
					chamberAction = "Move Stearer, use Antenna 1. ";
					wallCurentStep += revChamber.WallDirection;
					break;
				case ControlSteps.SET_TURN_TABLE:
					antennaUsed = 1;
					chamberAction = "Move Table, use Antenna 1. ";
					turnCurentStep = turnCurentStep + revChamber.TableDirection;
					break;
				case ControlSteps.SET_ANTENNE_1:
					antennaUsed = 1;
					chamberAction = "Change to Antenna 1. ";
					break;
				case ControlSteps.SET_ANTENNE_2:
					antennaUsed = 2;
					chamberAction = "Change to Antenna 2. ";
					break;
				case ControlSteps.SET_ANTENNE_3:
					antennaUsed = 3;
					chamberAction = "Change to Antenna 3. ";
					break;
				case ControlSteps.GO_HOME:
					chamberAction = "Moving to inital position. ";
					wallCurentStep = 0;
					turnCurentStep = 0;
					break;
				default:
					break;
			}

			ChamberVisualisation.Invoke(new MethodInvoker(delegate () {
				ChamberVisualisation.Refresh();
			}));
		}

		/// <summary>
		/// Prepares the chamber for a run: clears its fault count, loads its defaults and sets the
		/// selected sequence. Runs on the UI thread and includes a fixed 2.5 s wait after the
		/// position reset.
		/// </summary>
		private void vInitChamber() {
			if (revChamber == null) {
				revChamber = new RevChamber();
			}
			revChamber.vClearCommandFaultNumber();
			revChamber.setDefaultSettings();
			revChamber.SequenzNumber = (Sequence)comboBox_Sequence.SelectedItem;

			// These set the drawing ranges only. In every case wall steps × table steps × 3 equals
			// the count in the sequence name, e.g. 5 × 10 × 3 = 150.
			switch ((Sequence)comboBox_Sequence.SelectedItem) {
				case Sequence.SEQ_150_STEPS:
					wallCeilSteps = 5;
					turnTableSteps = 10;
					break;
				case Sequence.SEQ_300_STEPS:
					wallCeilSteps = 10;
					turnTableSteps = 10;
					break;
				case Sequence.SEQ_600_STEPS:
					wallCeilSteps = 10;
					turnTableSteps = 20;
					break;
				case Sequence.SEQ_1500_STEPS:
					wallCeilSteps = 20;
					turnTableSteps = 25;
					break;
				default:
					break;
			}
			string portName = comboBox_ChPort.Text;
			log_richTextBox.AppendText("Init Reverberation chamber.\n");
			revChamber.Init(portName);
			// Removing before adding keeps a single subscription when the same chamber object is
			// reused across runs.
			revChamber.stepState -= ChamberState;
			revChamber.stepState += ChamberState;
			revChamber.chamberStart(SequenceVersion.V2);
			log_richTextBox.AppendText("Reset Reverberation chamber position...");
			revChamber.ResetChamberPosition();
			Thread.Sleep(2500);
			ChamberVisualisation.Paint += new PaintEventHandler(this.OnPaint);
			log_richTextBox.AppendText("Done.\n");
		}

		/// <summary>
		/// Returns the chamber's fault count and clears it in the chamber; returns 0 when no
		/// chamber exists yet.
		/// </summary>
		private int s32GetChamberCommandFaults()
		{
			int s32ChamberFaults = 0;
			if (revChamber == null) {
				return s32ChamberFaults;
			}
			s32ChamberFaults = revChamber.s32GetCommandFaultNumber();
			revChamber.vClearCommandFaultNumber();
			return s32ChamberFaults;
		}

		/// <summary>
		/// Draws the chamber state from the fields ChamberState updates: the frame, then the table
		/// marker, the ceiling and wall bars and the antenna label.
		/// </summary>
		void OnPaint(object sender, PaintEventArgs e) {
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

			// The table covers three quarters of a turn: step 0 gives -π and the full range gives
			// π/2.
			double dTempAngel = (Math.PI * 3 / 2) * turnCurentStep / turnTableSteps;
			dTempAngel -= Math.PI;
			// The ceiling and wall bars both use the wall step fraction, 0 at home and 1 at the
			// last step.
			double dTempPosiCeil = (double)wallCurentStep / wallCeilSteps;
			double dTempPosiWall = (double)wallCurentStep / wallCeilSteps;

			drawInitChamber(e.Graphics);
			drawTable(dTempAngel, e.Graphics);
			drawCeilMovement(dTempPosiCeil, e.Graphics);
			drawWallMovement(dTempPosiWall, e.Graphics);
			drawAntenna(e.Graphics);
		}

		private void drawInitChamber(Graphics g) {
			Pen myPen = new Pen(System.Drawing.Color.Gray, 2);
			myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			g.Clear(System.Drawing.Color.White);
			Size rec = ChamberVisualisation.Size;
			g.DrawRectangle(myPen, new Rectangle(2, 2, rec.Width - 4, rec.Height - 4));
		}

		private void drawAntenna(Graphics g) {
			Size rec = ChamberVisualisation.Size;
			RectangleF rect = new RectangleF(rec.Width-150, rec.Height/2-45, 150, 90);
			StringFormat stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Center;
			stringFormat.LineAlignment = StringAlignment.Center;
			string strAntennaUsed = "Antenna: " + antennaUsed.ToString();
      		g.DrawString(strAntennaUsed,
			             new Font("Tahoma",16, FontStyle.Bold),Brushes.Black, rect,stringFormat);
		}

		/// <summary>
		/// Draws the table circle and a filled marker on its edge. x = centre - r·sin(angle) and y
		/// = centre + r·cos(angle), so -π is the top and the marker moves clockwise through right
		/// and bottom to the left.
		/// </summary>
		private void drawTable(double angle_p, Graphics g_p) {
			Pen myPen = new Pen(System.Drawing.Color.Black, 2);
			myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			Brush fillBrush = new SolidBrush(System.Drawing.Color.BlueViolet);
			Size rec = ChamberVisualisation.Size;

			// Integer pixel math: with a height of 85, d = 255 / 4 - 8 = 55, p = 5 and posX = posY
			// = 80 - 55 = 25.
			double d = 3 * rec.Height / 4 - 8;
			double p = rec.Height / 15;
			double posX = (rec.Height*19/20)-d ;
			double posY = (rec.Height*19/20)-d;

			g_p.DrawEllipse(myPen, (int)posX, (int)posY, (int)d, (int)d);

			g_p.FillEllipse(fillBrush, (int)(posX - p / 2 + d / 2 - ((d / 2) * Math.Sin(angle_p))), (int)(posY - p / 2 + d / 2 + ((d / 2) * Math.Cos(angle_p))), (int)p, (int)p);
		}

		/// <summary>
		/// A vertical bar along the top edge, with x running from 2 to width - 2 as the position
		/// goes from 0 to 1.
		/// </summary>
		private void drawCeilMovement(double position_p, Graphics g_p) {
			Pen myPen = new Pen(Color.Green, 4);
			Size rec = ChamberVisualisation.Size;
			double posiWidth = 2 + (rec.Width - 4) * position_p;
			Point startPoint = new Point((int)posiWidth, 2);
			Point endPoint = new Point((int)posiWidth, rec.Height / 10);

			g_p.DrawLine(myPen, startPoint, endPoint);
		}

		/// <summary>
		/// A horizontal bar at the right edge that moves from top to bottom as the position goes
		/// from 0 to 1.
		/// </summary>
		private void drawWallMovement(double position_p, Graphics g_p) {
			Pen myPen = new Pen(Color.Green, 4);
			Size rec = ChamberVisualisation.Size;
			int posiHeight = 2 + (int)((rec.Height - 4) * position_p);
			Point startPoint = new Point(rec.Width - 4, posiHeight);
			Point endPoint = new Point(rec.Width - 4 - rec.Height / 10, posiHeight);

			g_p.DrawLine(myPen, startPoint, endPoint);
		}

		/// <summary>
		/// Disposes the designer container, then the base control.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.buttonStartSim = new System.Windows.Forms.Button();
			this.buttonStopSim = new System.Windows.Forms.Button();
			this.textBoxStatus = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.simCycleTime_Select = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.textBoxLog = new System.Windows.Forms.TextBox();
			this.comboBox_ChPort = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBox_AttPort = new System.Windows.Forms.ComboBox();
			this.log_richTextBox = new System.Windows.Forms.RichTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button_COMRefresh = new System.Windows.Forms.Button();
			this.button_DisconnectAtt = new System.Windows.Forms.Button();
			this.button_ConnectAtt = new System.Windows.Forms.Button();
			this.numericUpDown_Att = new System.Windows.Forms.NumericUpDown();
			this.button_SendAtt = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBox_Sequence = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.comboBox_Source = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.numericUpDown_SourcePort = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_AttStart = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.numericUpDown_AttStop = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_PEPLim = new System.Windows.Forms.NumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.numericUpDown_SetupOffset = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label13 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label15 = new System.Windows.Forms.Label();
			this.numericUpDown_TxPower = new System.Windows.Forms.NumericUpDown();
			this.label14 = new System.Windows.Forms.Label();
			this.ChamberVisualisation = new System.Windows.Forms.PictureBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.simCycleTime_Select)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Att)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SourcePort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AttStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AttStop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PEPLim)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SetupOffset)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TxPower)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChamberVisualisation)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonStartSim
			// 
			this.buttonStartSim.Location = new System.Drawing.Point(29, 391);
			this.buttonStartSim.Name = "buttonStartSim";
			this.buttonStartSim.Size = new System.Drawing.Size(169, 23);
			this.buttonStartSim.TabIndex = 5;
			this.buttonStartSim.Text = "Start TIS Test";
			this.buttonStartSim.UseVisualStyleBackColor = true;
			this.buttonStartSim.Click += new System.EventHandler(this.buttonStartSim_Click);
			// 
			// buttonStopSim
			// 
			this.buttonStopSim.Location = new System.Drawing.Point(224, 391);
			this.buttonStopSim.Name = "buttonStopSim";
			this.buttonStopSim.Size = new System.Drawing.Size(169, 23);
			this.buttonStopSim.TabIndex = 6;
			this.buttonStopSim.Text = "Stop TIS Test";
			this.buttonStopSim.UseVisualStyleBackColor = true;
			this.buttonStopSim.Click += new System.EventHandler(this.buttonStopSim_Click);
			// 
			// textBoxStatus
			// 
			this.textBoxStatus.Location = new System.Drawing.Point(111, 446);
			this.textBoxStatus.Multiline = true;
			this.textBoxStatus.Name = "textBoxStatus";
			this.textBoxStatus.ReadOnly = true;
			this.textBoxStatus.Size = new System.Drawing.Size(282, 20);
			this.textBoxStatus.TabIndex = 7;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(29, 449);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 13);
			this.label2.TabIndex = 8;
			this.label2.Text = "Status:";
			// 
			// simCycleTime_Select
			// 
			this.simCycleTime_Select.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.simCycleTime_Select.Location = new System.Drawing.Point(127, 169);
			this.simCycleTime_Select.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.simCycleTime_Select.Name = "simCycleTime_Select";
			this.simCycleTime_Select.Size = new System.Drawing.Size(48, 20);
			this.simCycleTime_Select.TabIndex = 71;
			this.simCycleTime_Select.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 171);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(99, 13);
			this.label7.TabIndex = 72;
			this.label7.Text = "PD Cycle Time [ms]";
			// 
			// textBoxLog
			// 
			this.textBoxLog.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxLog.Location = new System.Drawing.Point(111, 420);
			this.textBoxLog.Name = "textBoxLog";
			this.textBoxLog.Size = new System.Drawing.Size(282, 20);
			this.textBoxLog.TabIndex = 78;
			// 
			// comboBox_ChPort
			// 
			this.comboBox_ChPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ChPort.FormattingEnabled = true;
			this.comboBox_ChPort.Items.AddRange(new object[] {
            "0x00",
            "0xFF",
            "0x55",
            "PN9"});
			this.comboBox_ChPort.Location = new System.Drawing.Point(57, 25);
			this.comboBox_ChPort.Name = "comboBox_ChPort";
			this.comboBox_ChPort.Size = new System.Drawing.Size(71, 21);
			this.comboBox_ChPort.TabIndex = 78;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 13);
			this.label1.TabIndex = 79;
			this.label1.Text = "RevCh.";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 57);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 13);
			this.label3.TabIndex = 80;
			this.label3.Text = "Atten.";
			// 
			// comboBox_AttPort
			// 
			this.comboBox_AttPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_AttPort.FormattingEnabled = true;
			this.comboBox_AttPort.Items.AddRange(new object[] {
            "0x00",
            "0xFF",
            "0x55",
            "PN9"});
			this.comboBox_AttPort.Location = new System.Drawing.Point(57, 54);
			this.comboBox_AttPort.Name = "comboBox_AttPort";
			this.comboBox_AttPort.Size = new System.Drawing.Size(71, 21);
			this.comboBox_AttPort.TabIndex = 81;
			// 
			// log_richTextBox
			// 
			this.log_richTextBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.log_richTextBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.log_richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.log_richTextBox.Font = new System.Drawing.Font("Consolas", 8F);
			this.log_richTextBox.Location = new System.Drawing.Point(0, 0);
			this.log_richTextBox.Name = "log_richTextBox";
			this.log_richTextBox.ReadOnly = true;
			this.log_richTextBox.Size = new System.Drawing.Size(400, 479);
			this.log_richTextBox.TabIndex = 82;
			this.log_richTextBox.Text = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button_COMRefresh);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.comboBox_AttPort);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.comboBox_ChPort);
			this.groupBox1.Location = new System.Drawing.Point(23, 15);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(202, 82);
			this.groupBox1.TabIndex = 79;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "COM Ports";
			// 
			// button_COMRefresh
			// 
			this.button_COMRefresh.Location = new System.Drawing.Point(134, 37);
			this.button_COMRefresh.Name = "button_COMRefresh";
			this.button_COMRefresh.Size = new System.Drawing.Size(54, 23);
			this.button_COMRefresh.TabIndex = 84;
			this.button_COMRefresh.Text = "Refresh";
			this.button_COMRefresh.UseVisualStyleBackColor = true;
			this.button_COMRefresh.Click += new System.EventHandler(this.button_COMRefresh_Click);
			// 
			// button_DisconnectAtt
			// 
			this.button_DisconnectAtt.Location = new System.Drawing.Point(108, 23);
			this.button_DisconnectAtt.Name = "button_DisconnectAtt";
			this.button_DisconnectAtt.Size = new System.Drawing.Size(48, 23);
			this.button_DisconnectAtt.TabIndex = 83;
			this.button_DisconnectAtt.Text = "Close";
			this.button_DisconnectAtt.UseVisualStyleBackColor = true;
			this.button_DisconnectAtt.Click += new System.EventHandler(this.button_DisconnectAtt_Click);
			// 
			// button_ConnectAtt
			// 
			this.button_ConnectAtt.Location = new System.Drawing.Point(52, 23);
			this.button_ConnectAtt.Name = "button_ConnectAtt";
			this.button_ConnectAtt.Size = new System.Drawing.Size(48, 23);
			this.button_ConnectAtt.TabIndex = 6;
			this.button_ConnectAtt.Text = "Open";
			this.button_ConnectAtt.UseVisualStyleBackColor = true;
			this.button_ConnectAtt.Click += new System.EventHandler(this.button_ConnectAtt_Click);
			// 
			// numericUpDown_Att
			// 
			this.numericUpDown_Att.Location = new System.Drawing.Point(52, 53);
			this.numericUpDown_Att.Maximum = new decimal(new int[] {
            103,
            0,
            0,
            0});
			this.numericUpDown_Att.Name = "numericUpDown_Att";
			this.numericUpDown_Att.Size = new System.Drawing.Size(48, 20);
			this.numericUpDown_Att.TabIndex = 79;
			// 
			// button_SendAtt
			// 
			this.button_SendAtt.Location = new System.Drawing.Point(108, 52);
			this.button_SendAtt.Name = "button_SendAtt";
			this.button_SendAtt.Size = new System.Drawing.Size(48, 23);
			this.button_SendAtt.TabIndex = 84;
			this.button_SendAtt.Text = "Send";
			this.button_SendAtt.UseVisualStyleBackColor = true;
			this.button_SendAtt.Click += new System.EventHandler(this.button_SendAtt_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 28);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(26, 13);
			this.label4.TabIndex = 84;
			this.label4.Text = "Port";
			// 
			// comboBox_Sequence
			// 
			this.comboBox_Sequence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Sequence.FormattingEnabled = true;
			this.comboBox_Sequence.Items.AddRange(new object[] {
            "0x00",
            "0xFF",
            "0x55",
            "PN9"});
			this.comboBox_Sequence.Location = new System.Drawing.Point(127, 49);
			this.comboBox_Sequence.Name = "comboBox_Sequence";
			this.comboBox_Sequence.Size = new System.Drawing.Size(97, 21);
			this.comboBox_Sequence.TabIndex = 85;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 52);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(101, 13);
			this.label5.TabIndex = 86;
			this.label5.Text = "Chamber Sequence";
			// 
			// comboBox_Source
			// 
			this.comboBox_Source.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Source.FormattingEnabled = true;
			this.comboBox_Source.Items.AddRange(new object[] {
            "0x00",
            "0xFF",
            "0x55",
            "PN9"});
			this.comboBox_Source.Location = new System.Drawing.Point(127, 22);
			this.comboBox_Source.Name = "comboBox_Source";
			this.comboBox_Source.Size = new System.Drawing.Size(97, 21);
			this.comboBox_Source.TabIndex = 87;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 25);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(109, 13);
			this.label6.TabIndex = 88;
			this.label6.Text = "EUT (Master/Device)";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(243, 25);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(51, 13);
			this.label8.TabIndex = 90;
			this.label8.Text = "EUT Port";
			// 
			// numericUpDown_SourcePort
			// 
			this.numericUpDown_SourcePort.Location = new System.Drawing.Point(300, 23);
			this.numericUpDown_SourcePort.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
			this.numericUpDown_SourcePort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_SourcePort.Name = "numericUpDown_SourcePort";
			this.numericUpDown_SourcePort.Size = new System.Drawing.Size(48, 20);
			this.numericUpDown_SourcePort.TabIndex = 91;
			this.numericUpDown_SourcePort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numericUpDown_AttStart
			// 
			this.numericUpDown_AttStart.Location = new System.Drawing.Point(127, 91);
			this.numericUpDown_AttStart.Maximum = new decimal(new int[] {
            103,
            0,
            0,
            0});
			this.numericUpDown_AttStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_AttStart.Name = "numericUpDown_AttStart";
			this.numericUpDown_AttStart.Size = new System.Drawing.Size(48, 20);
			this.numericUpDown_AttStart.TabIndex = 92;
			this.numericUpDown_AttStart.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(12, 93);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(103, 13);
			this.label9.TabIndex = 93;
			this.label9.Text = "Attenuator Start [dB]";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(191, 93);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(103, 13);
			this.label10.TabIndex = 94;
			this.label10.Text = "Attenuator Stop [dB]";
			// 
			// numericUpDown_AttStop
			// 
			this.numericUpDown_AttStop.Location = new System.Drawing.Point(300, 91);
			this.numericUpDown_AttStop.Maximum = new decimal(new int[] {
            103,
            0,
            0,
            0});
			this.numericUpDown_AttStop.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_AttStop.Name = "numericUpDown_AttStop";
			this.numericUpDown_AttStop.Size = new System.Drawing.Size(48, 20);
			this.numericUpDown_AttStop.TabIndex = 95;
			this.numericUpDown_AttStop.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
			// 
			// numericUpDown_PEPLim
			// 
			this.numericUpDown_PEPLim.DecimalPlaces = 1;
			this.numericUpDown_PEPLim.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDown_PEPLim.Location = new System.Drawing.Point(127, 143);
			this.numericUpDown_PEPLim.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDown_PEPLim.Name = "numericUpDown_PEPLim";
			this.numericUpDown_PEPLim.Size = new System.Drawing.Size(48, 20);
			this.numericUpDown_PEPLim.TabIndex = 96;
			this.numericUpDown_PEPLim.Value = new decimal(new int[] {
            300,
            0,
            0,
            65536});
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(12, 145);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(69, 13);
			this.label11.TabIndex = 97;
			this.label11.Text = "PEP Limit [%]";
			// 
			// numericUpDown_SetupOffset
			// 
			this.numericUpDown_SetupOffset.DecimalPlaces = 1;
			this.numericUpDown_SetupOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDown_SetupOffset.Location = new System.Drawing.Point(127, 117);
			this.numericUpDown_SetupOffset.Name = "numericUpDown_SetupOffset";
			this.numericUpDown_SetupOffset.Size = new System.Drawing.Size(48, 20);
			this.numericUpDown_SetupOffset.TabIndex = 98;
			this.numericUpDown_SetupOffset.Value = new decimal(new int[] {
            400,
            0,
            0,
            65536});
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(12, 119);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(88, 13);
			this.label12.TabIndex = 99;
			this.label12.Text = "Setup Offset [dB]";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.button_ConnectAtt);
			this.groupBox2.Controls.Add(this.button_DisconnectAtt);
			this.groupBox2.Controls.Add(this.button_SendAtt);
			this.groupBox2.Controls.Add(this.numericUpDown_Att);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Location = new System.Drawing.Point(231, 15);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(162, 82);
			this.groupBox2.TabIndex = 85;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Manual Attenuator Control";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(6, 56);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(42, 13);
			this.label13.TabIndex = 85;
			this.label13.Text = "Att [dB]";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label15);
			this.groupBox3.Controls.Add(this.numericUpDown_TxPower);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.comboBox_Source);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.numericUpDown_SetupOffset);
			this.groupBox3.Controls.Add(this.simCycleTime_Select);
			this.groupBox3.Controls.Add(this.numericUpDown_PEPLim);
			this.groupBox3.Controls.Add(this.label12);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.numericUpDown_SourcePort);
			this.groupBox3.Controls.Add(this.comboBox_Sequence);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.numericUpDown_AttStop);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Controls.Add(this.numericUpDown_AttStart);
			this.groupBox3.Location = new System.Drawing.Point(23, 103);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(370, 282);
			this.groupBox3.TabIndex = 85;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Test Parameters";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(191, 119);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(82, 13);
			this.label15.TabIndex = 101;
			this.label15.Text = "Tx Power [dBm]";
			// 
			// numericUpDown_TxPower
			// 
			this.numericUpDown_TxPower.DecimalPlaces = 1;
			this.numericUpDown_TxPower.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDown_TxPower.Location = new System.Drawing.Point(300, 117);
			this.numericUpDown_TxPower.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.numericUpDown_TxPower.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            -2147483648});
			this.numericUpDown_TxPower.Name = "numericUpDown_TxPower";
			this.numericUpDown_TxPower.Size = new System.Drawing.Size(48, 20);
			this.numericUpDown_TxPower.TabIndex = 100;
			this.numericUpDown_TxPower.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(29, 423);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(44, 13);
			this.label14.TabIndex = 86;
			this.label14.Text = "LogFile:";
			// 
			// ChamberVisualisation
			// 
			this.ChamberVisualisation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ChamberVisualisation.Location = new System.Drawing.Point(409, 488);
			this.ChamberVisualisation.Name = "ChamberVisualisation";
			this.ChamberVisualisation.Size = new System.Drawing.Size(400, 85);
			this.ChamberVisualisation.TabIndex = 87;
			this.ChamberVisualisation.TabStop = false;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 410F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.ChamberVisualisation, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 480F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(812, 576);
			this.tableLayoutPanel1.TabIndex = 88;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.textBoxStatus);
			this.panel1.Controls.Add(this.label14);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Controls.Add(this.buttonStartSim);
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.buttonStopSim);
			this.panel1.Controls.Add(this.textBoxLog);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(400, 479);
			this.panel1.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.log_richTextBox);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(409, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(400, 479);
			this.panel2.TabIndex = 1;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(3, 488);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(400, 85);
			this.panel3.TabIndex = 88;
			// 
			// TISTest_View
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "TISTest_View";
			this.Size = new System.Drawing.Size(812, 576);
			((System.ComponentModel.ISupportInitialize)(this.simCycleTime_Select)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Att)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SourcePort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AttStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AttStop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PEPLim)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SetupOffset)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TxPower)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChamberVisualisation)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonStartSim;
		private System.Windows.Forms.Button buttonStopSim;
		private System.Windows.Forms.TextBox textBoxStatus;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Range is 10 ms and up in steps of 5, default 10; vDataSimulation sleeps this long after
		/// each PDOut round.
		/// </summary>
		private System.Windows.Forms.NumericUpDown simCycleTime_Select;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textBoxLog;
		private System.Windows.Forms.ComboBox comboBox_ChPort;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBox_AttPort;
		private System.Windows.Forms.RichTextBox log_richTextBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button_ConnectAtt;
		private System.Windows.Forms.Button button_DisconnectAtt;
		/// <summary>
		/// Manual attenuation, 0 to 103 dB.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_Att;
		private System.Windows.Forms.Button button_SendAtt;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button button_COMRefresh;
		private System.Windows.Forms.ComboBox comboBox_Sequence;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox comboBox_Source;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// EUT port, 1 to 40; also checked against the master's reported port count when the test
		/// starts.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_SourcePort;
		/// <summary>
		/// Sweep start, 1 to 103 dB, default 40.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_AttStart;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		/// <summary>
		/// Sweep stop, 1 to 103 dB, default 60.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_AttStop;
		/// <summary>
		/// Default 30.0 %, minimum 0.1, step 0.1.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_PEPLim;
		private System.Windows.Forms.Label label11;
		/// <summary>
		/// Default 40.0 dB in steps of 0.1; it is subtracted in every TIS sample.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_SetupOffset;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		/// <summary>
		/// Range -30 to 20 dBm, default 10.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_TxPower;
		private System.Windows.Forms.PictureBox ChamberVisualisation;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
	}
}
