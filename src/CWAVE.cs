/*
 * Holds the header fields and sample bytes of a RIFF WAVE file, either plain PCM or ADPCM format
 * tag 2; for tag 2 the constructor supplies a seven-pair coefficient table. Read_WAVE_File fills
 * the fields from a file chunk by chunk. The two-argument Save_WAVE_File joins audio buffers into
 * RawWAVEData and calls the one-argument form, which runs Recalculate_Values first and then writes
 * the header little-endian. Only tag 2 gets the extension fields and the fact chunk.
 */
using System;
using System.IO;
using System.Text;

namespace CPKAudioMixer {
    public class CWAVE {
        public byte[] RIFFID;
        /// <summary>
        /// Bytes after this field in the file; Recalculate_Values sets it before every save.
        /// </summary>
        public uint WAVESize;
        public byte[] WAVEID;

        public byte[] FMTID;
        public uint FMTSize;
        public ushort wFormatTag;
        public ushort nChannels;
        public uint nSamplesPerSec;
        public uint nAvgBytesPerSec;
        public ushort nBlockAlign;
        public ushort wBitsPerSample;

        /// <summary>
        /// Counts the extension bytes after it: 2 for nSamplesPerBlock, 2 for nNumCoef and 28 for
        /// seven coefficient pairs, making 32.
        /// </summary>
        public ushort ADCPMDataSize;
        public ushort nSamplesPerBlock;
        public ushort nNumCoef;
        /// <summary>
        /// Stored as pairs, nNumCoef × 2 values in all.
        /// </summary>
        public short[] aCoeff;

        public byte[] FactID;
        public uint FactSize;
        /// <summary>
        /// Sample frames in the data, written in the fact chunk for tag 2 only.
        /// </summary>
        public uint dwSampleLength;

        public byte[] DATAID;
        public uint DataSize;

        /// <summary>
        /// Recalculate_Values measures this, so it must be non-null before a save.
        /// </summary>
        public byte[] RawWAVEData;

        public CWAVE() {
            RIFFID = new byte[] { 82, 73, 70, 70 }; // RIFF
            WAVESize = 36; // N+36
            WAVEID = new byte[] { 87, 65, 86, 69 }; // WAVE
            FMTID = new byte[] { 102, 109, 116, 32 }; // fmt.
            FMTSize = 16; // 16 (WAVE)
            wFormatTag = 1; // 1 (Adjust on switching between ADPCM and PCM_WAVE)
            nChannels = 2; // N
            nSamplesPerSec = 44100; // 44100
            // The defaults agree with each other: 44100 × 8 bits × 2 channels / 8 gives 88200
            // bytes per second and 2 bytes per frame.
            nAvgBytesPerSec = 88200; // N
            nBlockAlign = 2; // N
            wBitsPerSample = 8; // 16/8

            ADCPMDataSize = 32;
            nSamplesPerBlock = 0; // N
            nNumCoef = 7; // Always 7 (Microsoft ADPCM)
            aCoeff = new short[] {
                    256, 0, 512, -256,
                    0, 0, 192, 64,
                    240, 0, 460, -208,
                    392, -232 }; // Always 14 x 2 bytes

            FactID = new byte[] { 102, 97, 99, 116 }; // fact
            FactSize = 4; // 4
            dwSampleLength = 0;

            DATAID = new byte[] { 100, 97, 116, 97 }; // data
            DataSize = 0; // N
            RawWAVEData = null; // N
        }

        /// <summary>
        /// Reads chunks in any order until "data"; unknown chunks are skipped by their length and
        /// pad byte. Returns 1 when there is no data chunk or a read fails.
        /// </summary>
        public int Read_WAVE_File(string FilePath) {
            FileStream FS = null;

            try {
                BinaryReader BR;

                FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
                BR = new BinaryReader(FS);

                // Starts empty, so a file without a data chunk reaches the length check below and
                // returns 1.
                RawWAVEData = new byte[0];

                uint BytesToRead;
                int lines, c;
                bool exit_loop = true;

                byte[] value = BR.ReadBytes(4);

                while (value.Length != 0 & exit_loop) {
                    // Chunk ids are compared after ToUpper, so "fmt " is matched as "FMT ".
                    switch (Encoding.Default.GetString(value).ToUpper()) {
                        case "RIFF":
                            // Reads only the size and form type without skipping the RIFF body, so
                            // the chunks inside it are scanned next.
                            WAVESize = BR.ReadUInt32();
                            WAVEID = BR.ReadBytes(4);
                            break;

                        case "FMT ":
                            FMTSize = BR.ReadUInt32();
                            wFormatTag = BR.ReadUInt16();
                            nChannels = BR.ReadUInt16();
                            nSamplesPerSec = BR.ReadUInt32();
                            nAvgBytesPerSec = BR.ReadUInt32();
                            nBlockAlign = BR.ReadUInt16();
                            wBitsPerSample = BR.ReadUInt16();
                            // Other formats keep the 16 basic fmt bytes and skip any extension by
                            // FMTSize.
                            if (wFormatTag != 2) {
                                if (FMTSize > 16) {
                                    BR.ReadBytes((int)FMTSize - 16);
                                }
                            }
                            // Tag 2 reads its extension instead: the extension size, samples per
                            // block, coefficient count and the coefficient pairs.
                            if (wFormatTag == 2) {
                                ADCPMDataSize = BR.ReadUInt16();
                                nSamplesPerBlock = BR.ReadUInt16();
                                nNumCoef = BR.ReadUInt16();
                                aCoeff = new short[nNumCoef * 2];
                                for (lines = aCoeff.Length, c = 0; c != lines; c++) {
                                    aCoeff[c] = BR.ReadInt16();
                                }
                            }
                            break;

                        case "FACT":
                            FactSize = BR.ReadUInt32();
                            dwSampleLength = BR.ReadUInt32();
                            break;

                        case "DATA":
                            DataSize = BR.ReadUInt32();
                            // If the file ends early, ReadBytes returns fewer bytes, so
                            // RawWAVEData can be shorter than DataSize; nothing after this chunk
                            // is read.
                            RawWAVEData = BR.ReadBytes((int)DataSize);
                            exit_loop = false;
                            break;

                        default:
                            BytesToRead = BR.ReadUInt32();
                            // A chunk of odd length is followed by a pad byte.
                            BR.ReadBytes((int)(BytesToRead + BytesToRead % 2));
                            break;
                    }
                    if (exit_loop) {
                        value = BR.ReadBytes(4);
                    }
                }
                BR.Close();
                FS.Close();

                if (RawWAVEData.Length == 0) {
                    return 1;
                }
            }
            catch (Exception) {
                // A read that fails part way must still release the file.
                FS?.Close();
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Creates or replaces the file and returns 0. It returns 1 on any failure, including a
        /// null RawWAVEData, which Recalculate_Values cannot measure.
        /// </summary>
        public int Save_WAVE_File(string FilePath) {
            FileStream FS = null;

            try {
                FS = new FileStream(FilePath, FileMode.Create);
                BinaryWriter BW = new BinaryWriter(FS);

                // WAVESize and the derived format fields are set from RawWAVEData's length just
                // before writing; DataSize is written as it stands.
                Recalculate_Values();

                BW.Write(RIFFID);
                // BinaryWriter writes numbers little-endian, as WAVE needs, unlike the big-endian
                // film header helpers.
                BW.Write(WAVESize);
                BW.Write(WAVEID);
                BW.Write(FMTID);
                BW.Write(FMTSize);
                BW.Write(wFormatTag);
                BW.Write(nChannels);
                BW.Write(nSamplesPerSec);
                BW.Write(nAvgBytesPerSec);
                BW.Write(nBlockAlign);
                BW.Write(wBitsPerSample);
                if (wFormatTag == 2) {
                    BW.Write(ADCPMDataSize);
                    BW.Write(nSamplesPerBlock);
                    BW.Write(nNumCoef);
                    for (int i = 0, JMax = aCoeff.Length; i != JMax; i++) {
                        BW.Write(aCoeff[i]);
                    }
                    BW.Write(FactID);
                    BW.Write(FactSize);
                    BW.Write(dwSampleLength);
                }
                BW.Write(DATAID);
                BW.Write(DataSize);
                if (RawWAVEData != null) {
                    BW.Write(RawWAVEData);
                }

                BW.Close();
                FS.Close();
            }
            catch (Exception) {
                // After a failed write the close can fail again while flushing, but the file is
                // released either way.
                try {
                    FS?.Close();
                }
                catch (Exception) {
                }
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Joins the buffers in order: buffers of 3 and 5 bytes give 8 bytes, with the second
        /// starting at offset 3, and DataSize becomes 8. Returns 1 if any buffer is null; otherwise
        /// it returns the one-argument save's result.
        /// </summary>
        public int Save_WAVE_File(string FilePath, byte[][] AudioRaw) {
            int i, JMax;
            int NewSize = 0;
            int IncrSize = 0;

            try {
                JMax = AudioRaw.Length;

                for (i = 0; i != JMax; i++) {
                    NewSize += AudioRaw[i].Length;
                }

                RawWAVEData = new byte[NewSize];
                WAVESize += (uint)NewSize;
                DataSize = (uint)NewSize;

                JMax = AudioRaw.Length;
                for (i = 0; i != JMax; i++) {
                    AudioRaw[i].CopyTo(RawWAVEData, IncrSize);
                    IncrSize += AudioRaw[i].Length;
                }
            }
            catch (Exception) {
                return 1;
            }

            return Save_WAVE_File(FilePath);
        }

        /// <summary>
        /// Derives header values from wFormatTag, nChannels, nSamplesPerSec, wBitsPerSample and the
        /// data length. For tag 2, nChannels and wBitsPerSample must be nonzero, or the divisions
        /// throw.
        /// </summary>
        public void Recalculate_Values() {
            if (wFormatTag == 2) {
                // Besides the data, 82 bytes follow the RIFF size field: 4 form type, 8 + 50 fmt,
                // 8 + 4 fact and 8 data header. The 50 fmt bytes are 16 basic, 2 extension size, 2
                // samples per block, 2 coefficient count and 28 coefficients.
                WAVESize = (uint)(82 + RawWAVEData.Length);
                FMTSize = 50;
                ADCPMDataSize = 32;
                // Block size follows the sample rate: 512 for 22050, 1024 for 44100 and 256 for
                // any other rate.
                switch (nSamplesPerSec) {
                    case 22050:
                        nBlockAlign = 512;
                        break;
                    case 44100:
                        nBlockAlign = 1024;
                        break;
                    default:
                        nBlockAlign = 256;
                        break;
                }
                // Each block begins with a 7-byte header per channel that carries two samples, and
                // the rest packs wBitsPerSample bits per sample. Example: 1024-byte stereo 4-bit
                // blocks give (1024 - 14) × 8 / 8 + 2 = 1012 samples.
                nSamplesPerBlock = (ushort)
                    (((nBlockAlign - (7 * nChannels)) * 8) /
                        (wBitsPerSample * nChannels) + 2);
                // Example: 44100 × 1024 / 1012 = 44622 bytes per second after integer division.
                nAvgBytesPerSec = nSamplesPerSec * nBlockAlign / nSamplesPerBlock;
                // Whole blocks hold nSamplesPerBlock samples each; a shorter last block holds
                // what the same formula gives for its length.
                dwSampleLength = (uint)(RawWAVEData.Length / nBlockAlign * nSamplesPerBlock);
                // Example: 2500 bytes of 1024-byte stereo 4-bit blocks give 2 × 1012 = 2024
                // samples, plus (452 - 14) × 8 / 8 + 2 = 440 for the last block, 2464 in all.
                if (RawWAVEData.Length % nBlockAlign != 0) {
                    dwSampleLength += (uint)
                        ((((RawWAVEData.Length % nBlockAlign) - (7 * nChannels)) * 8) /
                            (wBitsPerSample * nChannels) + 2);
                }
            }
            else {
                // Besides the data, 36 bytes follow the RIFF size field: 4 form type, 8 + 16 fmt
                // and 8 data header. Example: 44100 Hz 16-bit stereo gives 176400 bytes per second
                // and 4 bytes per frame.
                WAVESize = (uint)(RawWAVEData.Length + 36);
                FMTSize = 16;
                nAvgBytesPerSec = nSamplesPerSec * wBitsPerSample * nChannels / 8;
                nBlockAlign = (ushort)(wBitsPerSample * nChannels / 8);
            }
        }
    }
}
