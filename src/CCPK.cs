/*
 * Loads and saves a film container whose big-endian header holds a FILM part, a 32-byte FDSC
 * description (video size, audio channels, bits, compression, frequency) and a STAB table of
 * entries, followed by chunk data. After a read, Get_Audio_Data copies every audio-flagged chunk
 * out of raw_data and converts it to interleaved samples in host form, recording the total size in
 * audio_data_lenght. Replace_Audio_Data reverses that path and writes new audio back at the same
 * offsets, so it needs a prior successful Read_CPK_File on the same object. Save_CPK_File then
 * writes the header, the entries and raw_data.
 */
using System;
using System.IO;

namespace CPKAudioMixer {
    public class CCPK {
        public uint film_sign;
        public uint header_size;
        public uint film_version;
        public uint film_padding;
        public uint fdsc_sign;
        public uint fdsc_chuck_length;
        public uint video_encoding;
        public uint video_height;
        public uint video_width;
        public byte video_bits_per_pixel;
        public byte audio_num_channels;
        public byte audio_bits_per_sample;
        public byte audio_compression;
        public ushort audio_frequency;
        public ushort fdsc_padding_16;
        public uint fdsc_padding_32;
        public uint stab_sign;
        public uint stab_chunk_length;
        public uint framerate_frequency;
        public uint num_entries;
        public CCPKEntry[] cpk_entries;
        /// <summary>
        /// Every byte after the entry table; chunk_offset values index into this array, not into
        /// the file.
        /// </summary>
        public byte[] raw_data;
        /// <summary>
        /// Converted copies of the audio chunks only, in entry order, each exactly as long as its
        /// entry's chunk_length.
        /// </summary>
        public byte[][] audio_data;
        /// <summary>
        /// Total bytes in audio_data, set by Get_Audio_Data; Replace_Audio_Data cuts or pads its
        /// input to this length.
        /// </summary>
        private int audio_data_lenght;

        /// <summary>
        /// Returns 0 on success. It returns 1 if any copy throws, for example when an entry's
        /// offset plus length runs past raw_data, and audio_data is then left partly filled.
        /// </summary>
        public int Get_Audio_Data() {
            try {
                int JMax, j = 0;

                audio_data_lenght = 0;
                JMax = (int)num_entries;

                // Sized as if every entry were audio, then shrunk to the real count j at the end
                // of the loop.
                audio_data = new byte[JMax][];

                for (int i = 0; i != JMax; i++) {
                    if (cpk_entries[i].Is_Audio_Entry()) {
                        audio_data[j] = new byte[cpk_entries[i].chunk_length];

                        Array.Copy(raw_data, (int)cpk_entries[i].chunk_offset,
                            audio_data[j], 0, (int)cpk_entries[i].chunk_length);

                        // Swap_Bytes undoes itself and Encode_Stereo_Audio undoes
                        // Decode_Stereo_Audio, which lets Replace_Audio_Data put data back in the
                        // layout it was read in.
                        Swap_Bytes(ref audio_data[j]);

                        Decode_Stereo_Audio(ref audio_data[j]);

                        audio_data_lenght += audio_data[j].Length;

                        j++;
                    }
                }

                Array.Resize(ref audio_data, j);
            }
            catch (Exception) {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Reuses audio_data's buffers and chunk sizes, so Get_Audio_Data must have filled them
        /// first. The caller's array is only read, because the resize below works on this method's
        /// own reference.
        /// </summary>
        public void Replace_Audio_Data(byte[] audio_raw) {
            int j, JMax, k;

            // Example: audio chunks of 4000 and 4000 bytes give 8000; a 10000-byte input loses its
            // last 2000 bytes, and a 6000-byte input gets 2000 zero bytes appended.
            Array.Resize(ref audio_raw, audio_data_lenght);

            JMax = audio_data.Length;

            // Splitting audio data and save as a jagged array
            for (j = 0, k = 0; j != JMax; j++) {
                Array.Copy(audio_raw, k, audio_data[j], 0, audio_data[j].Length);

                k += audio_data[j].Length;

                // Each chunk goes back to the file's form: byte order or sign first, then the
                // split-channel layout.
                Swap_Bytes(ref audio_data[j]);

                Encode_Stereo_Audio(ref audio_data[j]);
            }

            // Assign audio data into the CPK raw data
            JMax = cpk_entries.Length;

            // k counts only audio entries, so the k-th buffer returns to the k-th audio entry's
            // offset; the bytes of other chunks in raw_data are not touched.
            for (j = 0, k = 0; j != JMax; j++) {
                if (cpk_entries[j].Is_Audio_Entry()) {
                    Array.Copy(audio_data[k], 0, raw_data,
                        cpk_entries[j].chunk_offset, cpk_entries[j].chunk_length);
                    k++;
                }
            }
        }

        /// <summary>
        /// Any depth other than 16 takes the 8-bit path. Both paths undo themselves when run twice,
        /// so this one method converts in either direction.
        /// </summary>
        public void Swap_Bytes(ref byte[] byte_array) {
            int i, JMax;

            if (audio_bits_per_sample == 16) {
                // Get only available 16-bits frames
                JMax = (byte_array.Length / 2) * 2;

                // Switch two-bytes segment: XY -> YX
                for (i = 0; i != JMax; i += 2) {
                    // Example: bytes 12 34 become 34 12, so a big-endian sample turns
                    // little-endian and back.
                    byte temp = byte_array[i];
                    byte_array[i] = byte_array[i + 1];
                    byte_array[i + 1] = temp;
                }
            }
            else { // if audio_bits_per_sample == 8
                JMax = byte_array.Length;

                // Flip the most significant bit in each byte (signed <-> unsigned)
                for (i = 0; i != JMax; i++) {
                    // Example: 00, the signed midpoint, becomes 80, the unsigned midpoint, and 80
                    // becomes 00 again.
                    byte_array[i] ^= 128;
                }
            }
        }

        /// <summary>
        /// Mono data is left as it is. For stereo, a chunk holds all samples of one channel in its
        /// first half and those of the other in its second half; this method interleaves them into
        /// frames.
        /// </summary>
        public void Decode_Stereo_Audio(ref byte[] byte_array) {
            if (audio_num_channels == 2) {
                int a, b, i, JMax;
                byte[] decoded_audio;

                if (audio_bits_per_sample == 16) {
                    // Get only available 32-bits frames
                    JMax = (byte_array.Length / 4) * 4;

                    decoded_audio = new byte[JMax];

                    // b starts halfway through the whole-frame length. Example: 8 bytes A0 A1 A2
                    // A3 B0 B1 B2 B3 become A0 A1 B0 B1 A2 A3 B2 B3.
                    b = JMax / 2;
                    a = 0;

                    for (i = 0; i != JMax;) {
                        decoded_audio[i++] = byte_array[a++];
                        decoded_audio[i++] = byte_array[a++];
                        decoded_audio[i++] = byte_array[b++];
                        decoded_audio[i++] = byte_array[b++];
                    }

                    // Only JMax bytes are copied back, so any bytes past the last whole frame keep
                    // their old values.
                    Array.Copy(decoded_audio, byte_array, JMax);
                }
                else { // if audio_bits_per_sample == 8
                    // Get only available 16-bits frames
                    JMax = (byte_array.Length / 2) * 2;

                    decoded_audio = new byte[JMax];

                    // Example: 4 bytes A0 A1 B0 B1 become A0 B0 A1 B1.
                    b = JMax / 2;
                    a = 0;

                    for (i = 0; i != JMax;) {
                        decoded_audio[i++] = byte_array[a++];
                        decoded_audio[i++] = byte_array[b++];
                    }

                    Array.Copy(decoded_audio, byte_array, JMax);
                }
            }
        }

        /// <summary>
        /// Takes the first sample of each interleaved frame to the first half and the second to the
        /// second half. Example: A0 A1 B0 B1 A2 A3 B2 B3 turns back into A0 A1 A2 A3 B0 B1 B2 B3.
        /// </summary>
        public void Encode_Stereo_Audio(ref byte[] byte_array) {
            if (audio_num_channels == 2)  {
                int a, b, i, JMax;
                byte[] decoded_audio;

                if (audio_bits_per_sample == 16) {
                    // Get only available 32-bits frames
                    JMax = (byte_array.Length / 4) * 4;

                    decoded_audio = new byte[JMax];

                    b = JMax / 2;
                    a = 0;

                    for (i = 0; i != JMax;) {
                        decoded_audio[a++] = byte_array[i++];
                        decoded_audio[a++] = byte_array[i++];
                        decoded_audio[b++] = byte_array[i++];
                        decoded_audio[b++] = byte_array[i++];
                    }

                    Array.Copy(decoded_audio, byte_array, JMax);
                }
                else { // if audio_bits_per_sample == 8
                    // Get only available 16-bits frames
                    JMax = (byte_array.Length / 2) * 2;

                    decoded_audio = new byte[JMax];

                    b = JMax / 2;
                    a = 0;

                    for (i = 0; i != JMax;) {
                        decoded_audio[a++] = byte_array[i++];
                        decoded_audio[b++] = byte_array[i++];
                    }

                    Array.Copy(decoded_audio, byte_array, JMax);
                }
            }
        }

        /// <summary>
        /// Returns 1 if the file cannot be read, the description length is not 32 or the audio is
        /// compressed; otherwise it returns Get_Audio_Data's result.
        /// </summary>
        public int Read_CPK_File(string FilePath) {
            FileStream FS = null;

            try {
                FileInfo FI = new FileInfo(FilePath);
                long RawDataLength = FI.Length;

                FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
                BinaryReader BR = new BinaryReader(FS);

                // Fields are cleared first so that values from an earlier file do not survive a
                // rejected or partial read.
                Values_By_Default();

                film_sign = AuxIO.Read_UInt32_BE(ref BR);
                header_size = AuxIO.Read_UInt32_BE(ref BR);
                film_version = AuxIO.Read_UInt32_BE(ref BR);
                film_padding = AuxIO.Read_UInt32_BE(ref BR);
                fdsc_sign = AuxIO.Read_UInt32_BE(ref BR);
                fdsc_chuck_length = AuxIO.Read_UInt32_BE(ref BR);
                if (fdsc_chuck_length != 32) {
                    BR.Close();
                    FS.Close();
                    return 1;
                }
                video_encoding = AuxIO.Read_UInt32_BE(ref BR);
                video_height = AuxIO.Read_UInt32_BE(ref BR);
                video_width = AuxIO.Read_UInt32_BE(ref BR);
                video_bits_per_pixel = BR.ReadByte();
                audio_num_channels = BR.ReadByte();
                audio_bits_per_sample = BR.ReadByte();
                audio_compression = BR.ReadByte();
                audio_frequency = AuxIO.Read_UInt16_BE(ref BR);
                fdsc_padding_16 = AuxIO.Read_UInt16_BE(ref BR);
                fdsc_padding_32 = AuxIO.Read_UInt32_BE(ref BR);
                // Only audio_compression 0 is accepted, since the later conversions treat samples
                // as raw bytes.
                if (audio_compression != 0) {
                    BR.Close();
                    FS.Close();
                    return 1;
                }
                stab_sign = AuxIO.Read_UInt32_BE(ref BR);
                stab_chunk_length = AuxIO.Read_UInt32_BE(ref BR);
                framerate_frequency = AuxIO.Read_UInt32_BE(ref BR);
                num_entries = AuxIO.Read_UInt32_BE(ref BR);
                cpk_entries = new CCPKEntry[(int)num_entries];

                for (int i = 0, JMax = (int)num_entries; i != JMax; i++) {
                    cpk_entries[i] = new CCPKEntry();
                    cpk_entries[i].Read_Entry(ref BR);
                }
                // raw_data starts right after the entry table and runs for file size minus
                // header_size bytes, so it is the rest of the file when the table ends exactly at
                // header_size.
                RawDataLength -= header_size;
                raw_data = BR.ReadBytes((int)RawDataLength);

                BR.Close();
                FS.Close();
            }
            catch (Exception) {
                // A read that fails part way must still release the file.
                FS?.Close();
                return 1;
            }

            return Get_Audio_Data();
        }

        /// <summary>
        /// Writes fields in the order Read_CPK_File reads them, and FileMode.Create replaces any
        /// existing file. header_size, offsets and lengths are written as stored, so raw_data must
        /// keep its size. Returns 0 or 1.
        /// </summary>
        public int Save_CPK_File(string FilePath) {
            FileStream FS = null;

            try {
                FS = new FileStream(FilePath, FileMode.Create, FileAccess.Write);
                BinaryWriter BW = new BinaryWriter(FS);

                AuxIO.Save_UInt32_BE(ref BW, film_sign);
                AuxIO.Save_UInt32_BE(ref BW, header_size);
                AuxIO.Save_UInt32_BE(ref BW, film_version);
                AuxIO.Save_UInt32_BE(ref BW, film_padding);
                AuxIO.Save_UInt32_BE(ref BW, fdsc_sign);
                AuxIO.Save_UInt32_BE(ref BW, fdsc_chuck_length);
                AuxIO.Save_UInt32_BE(ref BW, video_encoding);
                AuxIO.Save_UInt32_BE(ref BW, video_height);
                AuxIO.Save_UInt32_BE(ref BW, video_width);
                BW.Write(video_bits_per_pixel);
                BW.Write(audio_num_channels);
                BW.Write(audio_bits_per_sample);
                BW.Write(audio_compression);
                AuxIO.Save_UInt16_BE(ref BW, audio_frequency);
                AuxIO.Save_UInt16_BE(ref BW, fdsc_padding_16);
                AuxIO.Save_UInt32_BE(ref BW, fdsc_padding_32);
                AuxIO.Save_UInt32_BE(ref BW, stab_sign);
                AuxIO.Save_UInt32_BE(ref BW, stab_chunk_length);
                AuxIO.Save_UInt32_BE(ref BW, framerate_frequency);
                AuxIO.Save_UInt32_BE(ref BW, num_entries);

                // The loop runs over cpk_entries.Length, while num_entries was written above; the
                // two must agree for the file to read back.
                for (int i = 0, JMax = cpk_entries.Length; i != JMax; i++) {
                    cpk_entries[i].Save_Entry(ref BW);
                }
                BW.Write(raw_data);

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

        public CCPK() {
            Values_By_Default();
        }

        /// <summary>
        /// Uses empty arrays rather than null, so loops over entries and audio chunks run zero
        /// times on a new object.
        /// </summary>
        public void Values_By_Default() {
            film_sign = 0;
            header_size = 0;
            film_version = 0;
            film_padding = 0;
            fdsc_sign = 0;
            fdsc_chuck_length = 0;
            video_encoding = 0;
            video_height = 0;
            video_width = 0;
            video_bits_per_pixel = 0;
            audio_num_channels = 0;
            audio_bits_per_sample = 0;
            audio_compression = 0;
            audio_frequency = 0;
            fdsc_padding_16 = 0;
            fdsc_padding_32 = 0;
            stab_sign = 0;
            stab_chunk_length = 0;
            framerate_frequency = 0;
            num_entries = 0;
            cpk_entries = new CCPKEntry[0];
            raw_data = new byte[0];
            audio_data = new byte[0][];
            audio_data_lenght = 0;
        }
    }
}
