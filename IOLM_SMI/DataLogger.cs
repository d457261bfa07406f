/*
 * Turns log data from controller callbacks into pcap records and sends each one to a named pipe
 * server and, while a capture file is open, to that file as well. The constructor prepares one
 * reusable buffer: 16 bytes for the pcap record header followed by a fixed 14-byte prefix, so each
 * record's own bytes start at offset 30. DataLogCallback fills the record after that prefix,
 * writes the timestamp and lengths into the first 16 bytes, and hands the buffer to
 * WriteBufferToPipe and to the file. The pipe sends the pcap file header once a client connects,
 * and it is recreated after that client disconnects so that the next client gets a fresh header.
 */
using System;
using System.IO.Pipes;
using System.IO;

namespace IOLM_SMI
{
    /// <summary>
    /// This is a helper class for the data log.
    /// </summary>
    public class CDataLog
    {
        /// <summary>
        /// Default pipe name used when StartPipe is called without an argument.
        /// </summary>
        public const string strPipeNameDefault_m = "IOLW-Monitor";
        /// <summary>
        /// Kept so StartWsPipe can recreate the server after a client disconnects.
        /// </summary>
        private string strPipeName_m;
        private NamedPipeServerStream coWsPipe_m;
        /// <summary>
        /// Shared record buffer reused by every DataLogCallback call; bytes 16 to 29 are set once
        /// in the constructor and never rewritten.
        /// </summary>
        private byte[] au8Pipebuffer_m;
        /// <summary>
        /// Offset where per-record data begins, which is 30 once the constructor has run.
        /// </summary>
        private int i32sPipeOffset_m;
        /// <summary>
        /// Set only after PipeConnection has written the pcap file header, so records never reach a
        /// client before its header.
        /// </summary>
        private bool boPipeConnected_m;
        private bool boFileAvailable_m;
        private FileStream coFile_m;
        /// <summary>
        /// Last millisecond timestamp received in the new format; it starts at 0, so the first
        /// delta equals the first device timestamp.
        /// </summary>
        private ushort u16Timestamp_m;
        /// <summary>
        /// Running millisecond count built from 16-bit deltas, so time keeps growing past the 65535
        /// ms wrap of the device counter.
        /// </summary>
        private uint u32AbsoluteTime_m;
        /// <summary>
        /// Clock for old-format records, which carry no timestamp of their own.
        /// </summary>
        private System.Diagnostics.Stopwatch coStopWatch_m = new System.Diagnostics.Stopwatch();

        public CDataLog()
        {
            // Reset and Start make the stopwatch count from construction, which is the zero point
            // for old-format timestamps.
            coStopWatch_m.Reset();
            coStopWatch_m.Start();

            // initial the pipe buffer
            au8Pipebuffer_m = new byte[100];
            // The constructor appends 14 fixed bytes after this header, which leaves the offset at
            // 30.
            i32sPipeOffset_m = 16;      // reserve 16 bytes for PCAP record header
            au8Pipebuffer_m[i32sPipeOffset_m++] = 0xFF;
            au8Pipebuffer_m[i32sPipeOffset_m++] = 0xFF;
            au8Pipebuffer_m[i32sPipeOffset_m++] = 0xFF;
            au8Pipebuffer_m[i32sPipeOffset_m++] = 0xFF;
            au8Pipebuffer_m[i32sPipeOffset_m++] = 0xFF;
            au8Pipebuffer_m[i32sPipeOffset_m++] = 0xFF;
            au8Pipebuffer_m[i32sPipeOffset_m++] = 0xC8;
            au8Pipebuffer_m[i32sPipeOffset_m++] = 0x3E;
            au8Pipebuffer_m[i32sPipeOffset_m++] = 0xA7;
            au8Pipebuffer_m[i32sPipeOffset_m++] = 0xFF;
            au8Pipebuffer_m[i32sPipeOffset_m++] = 0xFF;
            au8Pipebuffer_m[i32sPipeOffset_m++] = 0xFF;
            au8Pipebuffer_m[i32sPipeOffset_m++] = 0x9C;
            au8Pipebuffer_m[i32sPipeOffset_m++] = 0x42;
        }
        /// <summary>
        /// Finalizer closes the pipe server if one is still open; the capture file is not touched
        /// here.
        /// </summary>
        ~CDataLog()
        {
            if (coWsPipe_m != null)
            {
                coWsPipe_m.Close();
            }
        }

        /// <summary>
        /// Start the named pipe.
        /// </summary>
        /// <param name="strName_p"> this string will be a part of pipe path </param>
        public void StartPipe(string strName_p = strPipeNameDefault_m)
        {
            // The name must be stored before StartWsPipe, which reads it and also closes any
            // earlier server.
            strPipeName_m = strName_p;
            StartWsPipe();
        }
    
        /// <summary>
        /// Stop the named pipe.
        /// </summary>
        public void StopPipe()
        {
            StopWsPipe();
        }

        /// <summary>
        /// Start to record the log into PCAP file.
        /// </summary>
        /// <param name="strFileName_p"> the destination file path </param>
        public void StartFile(string strFileName_p)
        {
            // The header is built before the stream opens; FileMode.Create replaces an existing
            // file, so each capture holds a single pcap header.
            byte[] au8Header = GetPcapFileHeader();
            coFile_m = new FileStream(strFileName_p, FileMode.Create);
            coFile_m.Write(au8Header, 0, au8Header.Length);
            // Set only after the header is written, so DataLogCallback never appends records to a
            // headerless file.
            boFileAvailable_m = true;
        }
        
        /// <summary>
        /// Stop recording to the PCAP file.
        /// </summary>
        public void StopFile()
        {
            // Cleared before closing so the callback stops writing to the stream.
            boFileAvailable_m = false;
            if (coFile_m != null)
            {
                coFile_m.Close();
                coFile_m = null;
            }
        }

        /// <summary>
        /// This function will be called by controller signal handler.
        /// </summary>
        /// <param name="u8Instance_p"> the instance ID of controller/device </param>
        /// <param name="au8Data_p"> the buffer of log data </param>
        public void DataLogCallback(byte u8Instance_p, byte[] au8Data_p)
        {
            try
            {
                // Null or empty input returns before any state, including the running time,
                // changes.
                if (au8Data_p == null || au8Data_p.Length == 0)
                {
                    return;
                }
                byte[] au8LogData;
                IOLM_ELogType eType;
                long s64sTimestamp;

                // check if the log callback is in new format or old format
                if (((au8Data_p[0] << 8) | au8Data_p[1]) == 0xE001)
                {
                    // data log callback in new format
                    ArgBlockDataLog coData = (ArgBlockDataLog)ArgBlock.FromBytes(au8Data_p);
                    // convert the type
                    eType = (IOLM_ELogType)coData.u8Type;
                    au8LogData = coData.au8Data;
                    // adapt the timestamp in milisecond to microsecond
                    u32AbsoluteTime_m += (ushort)(coData.u16Timestamp - u16Timestamp_m);
                    // Example: with u16Timestamp_m at 65530 and a new value of 4, (ushort)(4 -
                    // 65530) is 10, so the running time grows by 10 ms instead of going negative.
                    u16Timestamp_m = coData.u16Timestamp;
                    // Milliseconds times 1000 gives microseconds, the unit that the record header
                    // split below expects.
                    s64sTimestamp = (long)u32AbsoluteTime_m * 1000;
                }
                else
                {
                    // data log callback in old format
                    eType = (IOLM_ELogType)au8Data_p[0];
                    // In the old format, the first byte is the type and the rest is the payload;
                    // the timestamp is the stopwatch's elapsed ticks divided by Frequency, times
                    // 1,000,000 microseconds.
                    au8LogData = new byte[au8Data_p.Length - 1];
                    Array.Copy(au8Data_p, 1, au8LogData, 0, au8LogData.Length);
                    // calculate the timestamp
                    s64sTimestamp = (long)((double)coStopWatch_m.ElapsedTicks / System.Diagnostics.Stopwatch.Frequency * 1000000);
                }

                // write the data into log packet
                int i32sPacketOffset = i32sPipeOffset_m;
                // Record body at offset 30: instance ID, length byte, direction byte, a zero, four
                // type-specific bytes, then the payload.
                au8Pipebuffer_m[i32sPacketOffset++] = u8Instance_p; // instance ID
                int i32sLenOffset = i32sPacketOffset;
                au8Pipebuffer_m[i32sPacketOffset] = 0; // payload length (for M-sequence data)
                ++i32sPacketOffset; // skip port offset
                // The first two data bytes go into the type-specific slots and the rest follows as
                // payload.
                if (eType == IOLM_ELogType.M_SEQUENCE && au8LogData.Length >= 2)
                {
                    int i32sDirectOffset = i32sPacketOffset; // direction
                    au8Pipebuffer_m[i32sPacketOffset++] = 1; // 1 = controller -> device
                    au8Pipebuffer_m[i32sPacketOffset++] = 0;
                    // Direction becomes 1 | 0x04 = 5.
                    au8Pipebuffer_m[i32sDirectOffset] |= 0x04; // indicate IOLINK data
                    au8Pipebuffer_m[i32sPacketOffset++] = au8LogData[0];
                    au8Pipebuffer_m[i32sPacketOffset++] = 0;
                    au8Pipebuffer_m[i32sPacketOffset++] = au8LogData[1];
                    au8Pipebuffer_m[i32sPacketOffset++] = 0; // extra data byte
                    // The length byte is always 43 here, and the loop below pads with zeros to
                    // match. Example: 5 data bytes copy 3 payload bytes and pad 40 zeros, ending
                    // at offset 38 + 43 = 81, a record length of 65.
                    au8Pipebuffer_m[i32sLenOffset] = 43;
                    Array.Copy(au8LogData, 2, au8Pipebuffer_m, i32sPacketOffset, au8LogData.Length - 2);
                    i32sPacketOffset += au8LogData.Length - 2;
                    // If more than 43 bytes remain, the loop adds nothing; a payload that would
                    // run past the 100-byte buffer throws, and the catch drops the record.
                    for (int i = 0; i < 43 - (au8LogData.Length - 2); ++i)
                    {
                        au8Pipebuffer_m[i32sPacketOffset++] = 0;
                    }
                }
                else if (eType == IOLM_ELogType.COMLOST && au8LogData.Length >= 3)
                {
                    int i32sDirectOffset = i32sPacketOffset; // direction
                    au8Pipebuffer_m[i32sPacketOffset++] = 1;
                    au8Pipebuffer_m[i32sPacketOffset++] = 0;
                    // Plain assignment rather than OR, so the 1 written above is replaced with 6.
                    au8Pipebuffer_m[i32sDirectOffset] = 6; // indicate IOLINK events
                    // The first two data bytes swap places, so byte 1 comes before byte 0.
                    au8Pipebuffer_m[i32sPacketOffset++] = au8LogData[1]; // port, station_state
                    au8Pipebuffer_m[i32sPacketOffset++] = au8LogData[0]; // reason
                    au8Pipebuffer_m[i32sPacketOffset++] = au8LogData[2]; // transactions left before comlost
                    au8Pipebuffer_m[i32sPacketOffset++] = 0; // extra data byte
                    // The length counts only the bytes after the first three.
                    au8Pipebuffer_m[i32sLenOffset] = (byte)(au8LogData.Length - 3);
                    Array.Copy(au8LogData, 3, au8Pipebuffer_m, i32sPacketOffset, au8LogData.Length - 3);
                    i32sPacketOffset += au8LogData.Length - 3;
                }
                else if (eType == IOLM_ELogType.CLASSICC && au8LogData.Length >= 2)
                {
                    int i32sDirectOffset = i32sPacketOffset; // direction
                    au8Pipebuffer_m[i32sPacketOffset++] = 1;
                    au8Pipebuffer_m[i32sPacketOffset++] = 0;
                    // OR with 0 leaves the direction at 1.
                    au8Pipebuffer_m[i32sDirectOffset] |= 0; // indicate classic C/Q communication
                    au8Pipebuffer_m[i32sPacketOffset++] = 0;
                    au8Pipebuffer_m[i32sPacketOffset++] = 0;
                    au8Pipebuffer_m[i32sPacketOffset++] = 0;
                    au8Pipebuffer_m[i32sPacketOffset++] = 0;
                    // The whole data block is the payload; data longer than 62 bytes runs past the
                    // 100-byte buffer, and the catch drops the record.
                    au8Pipebuffer_m[i32sLenOffset] = (byte)(au8LogData.Length);
                    Array.Copy(au8LogData, 0, au8Pipebuffer_m, i32sPacketOffset, au8LogData.Length);
                    i32sPacketOffset += au8LogData.Length;
                }
                else if (eType == IOLM_ELogType.STACK && au8LogData.Length >= 1)
                {
                    int i32sDirectOffset = i32sPacketOffset; // direction
                    // Direction 0, the only type written with 0 here.
                    au8Pipebuffer_m[i32sPacketOffset++] = 0; // stack -> IOL
                    au8Pipebuffer_m[i32sPacketOffset++] = 0;
                    au8Pipebuffer_m[i32sDirectOffset] |= 0;
                    au8Pipebuffer_m[i32sPacketOffset++] = 0;
                    au8Pipebuffer_m[i32sPacketOffset++] = 0;
                    au8Pipebuffer_m[i32sPacketOffset++] = 0;
                    au8Pipebuffer_m[i32sPacketOffset++] = 0;
                    au8Pipebuffer_m[i32sLenOffset] = (byte)(au8LogData.Length);
                    Array.Copy(au8LogData, 0, au8Pipebuffer_m, i32sPacketOffset, au8LogData.Length);
                    i32sPacketOffset += au8LogData.Length;
                }
                else
                {
                    // Other types, and data shorter than their type needs, are dropped without
                    // sending anything.
                    return;
                }

                // write the timestamp and length
                uint u32Second = (uint)(s64sTimestamp / 1000000);
                // Example: 3,250,000 µs gives 3 seconds with 250,000 µs remaining.
                s64sTimestamp -= (long)u32Second * 1000000;
                // The pcap record header holds seconds, microseconds, then captured and original
                // length. BitConverter uses machine byte order, the same order as the magic number
                // from GetPcapFileHeader.
                Array.Copy(BitConverter.GetBytes(u32Second), 0, au8Pipebuffer_m, 0, 4);
                Array.Copy(BitConverter.GetBytes((uint)s64sTimestamp), 0, au8Pipebuffer_m, 4, 4);
                // The length counts from offset 16, so it includes the 14 fixed prefix bytes;
                // offset 81 gives 65.
                Array.Copy(BitConverter.GetBytes((uint)(i32sPacketOffset - 16)), 0, au8Pipebuffer_m, 8, 4);
                Array.Copy(BitConverter.GetBytes((uint)(i32sPacketOffset - 16)), 0, au8Pipebuffer_m, 12, 4);
                
                WriteBufferToPipe(au8Pipebuffer_m, 0, i32sPacketOffset);
                if (boFileAvailable_m)
                {
                    coFile_m.Write(au8Pipebuffer_m, 0, i32sPacketOffset);
                }
            }
            catch { }
        }

        /// <summary>
        /// Write the buffer into WireShark pipe.
        /// </summary>
        private void WriteBufferToPipe(byte[] au8Buffer_p, int i32Offset_p, int i32Length_p)
        {
            if(coWsPipe_m == null)
            {
                return;
            }
            // A client that disconnected after receiving the header triggers a restart so the next
            // client can connect; if no client has connected yet, the record is simply dropped.
            if (!coWsPipe_m.IsConnected)
            {
                if(boPipeConnected_m)
                {
                    boPipeConnected_m = false;
                    // This record is not sent; records resume once PipeConnection writes a new
                    // header.
                    StartWsPipe();
                }
            }
            else
            {
                // A client that is connected but has no flag set has not yet received the header
                // from PipeConnection, so the record is skipped.
                if(boPipeConnected_m)
                {
                    try
                    {
                        // Write errors are swallowed, so DataLogCallback still goes on to the file
                        // write.
                        coWsPipe_m.Write(au8Buffer_p, i32Offset_p, i32Length_p);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Get the general pcap header.
        /// </summary>
        private byte[] GetPcapFileHeader()
        {
            // 24-byte pcap global header; BitConverter writes the machine byte order, and a reader
            // detects that order from the magic number.
            byte[] au8Pipebuffer = new byte[24];
            Array.Copy(BitConverter.GetBytes((uint)0xA1B2C3D4), 0, au8Pipebuffer, 0, 4);    // magic number
            Array.Copy(BitConverter.GetBytes((ushort)0x0002), 0, au8Pipebuffer, 4, 2);      // version major
            Array.Copy(BitConverter.GetBytes((ushort)0x0004), 0, au8Pipebuffer, 6, 2);      // version minor
            Array.Copy(BitConverter.GetBytes((uint)0), 0, au8Pipebuffer, 8, 4);             // GMT offset to the local time
            Array.Copy(BitConverter.GetBytes((uint)0), 0, au8Pipebuffer, 12, 4);        // accuracy of time stamps in the capture
            Array.Copy(BitConverter.GetBytes((uint)0xFFFF), 0, au8Pipebuffer, 16, 4);   // SnapLen
            Array.Copy(BitConverter.GetBytes((uint)0x01), 0, au8Pipebuffer, 20, 4);     // LinkType
            return au8Pipebuffer;
        }
        /// <summary>
        /// WireShark connection callback.
        /// </summary>
        private void PipeConnection(IAsyncResult coRes)
        {
            // Returns when StopWsPipe has already released the server before a connection
            // completed.
            if(coWsPipe_m == null)
            {
                return;
            }
            try
            {
                // Any failure here leaves boPipeConnected_m false, so this client receives no
                // records.
                coWsPipe_m.EndWaitForConnection(coRes);
                byte[] au8Pipebuffer = GetPcapFileHeader();
                coWsPipe_m.Write(au8Pipebuffer, 0, au8Pipebuffer.Length);
                // Set only after the header, so WriteBufferToPipe starts sending records from this
                // point.
                boPipeConnected_m = true;
            }
            catch { }
        }
        /// <summary>
        /// Stop WireShark pipe.
        /// </summary>
        private void StopWsPipe()
        {
            try
            {
                if (coWsPipe_m != null)
                {
                    // Cleared first so WriteBufferToPipe stops writing before the server goes
                    // away.
                    boPipeConnected_m = false;
                    if (coWsPipe_m.IsConnected)
                    {
                        coWsPipe_m.Disconnect();
                    }
                    coWsPipe_m.Close();
                    // Null marks the pipe as stopped; WriteBufferToPipe and PipeConnection both
                    // check for it.
                    coWsPipe_m = null;
                }
            }
            catch { }
        }
        /// <summary>
        /// Start WireShark pipe.
        /// </summary>
        private void StartWsPipe()
        {
            try
            {
                // Closing any existing server first keeps to the single server instance allowed by
                // the constructor call below.
                StopWsPipe();
                // Out-only, one instance, message mode and asynchronous, so BeginWaitForConnection
                // returns immediately.
                coWsPipe_m = new NamedPipeServerStream(strPipeName_m, PipeDirection.Out, 1, PipeTransmissionMode.Message, PipeOptions.Asynchronous);
                // Returns at once; PipeConnection runs when a client connects.
                coWsPipe_m.BeginWaitForConnection(new AsyncCallback(PipeConnection), null);
            }
            catch { }

        }
    }
}
