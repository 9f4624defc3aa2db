/*
 * Converts between unsigned integers and big-endian bytes in a stream. Each reader takes 2 or 4
 * bytes, reverses them and decodes them with BitConverter. Each writer encodes with BitConverter,
 * keeps the low 2 or 4 bytes, reverses them and writes them. Errors are swallowed: a failed read
 * returns 0 and a failed encode writes zero bytes.
 */
using System;
using System.IO;

namespace CPKAudioMixer {
    public static class AuxIO {
        public static ushort Read_UInt16_BE(ref BinaryReader br) {
            ushort Result = 0;
            byte[] buf;

            try {
                // At end of stream fewer than 2 bytes come back, the conversion throws and 0 is
                // returned, though the stream has still moved past what was read.
                buf = br.ReadBytes(2);
                Array.Reverse(buf);
                Result = BitConverter.ToUInt16(buf, 0);
            }
            catch (Exception) {
            }

            return Result;
        }

        public static void Save_UInt16_BE(ref BinaryWriter bw, uint value) {
            byte[] Bytes;

            try {
                Bytes = BitConverter.GetBytes(value);
                // Only the two low bytes are kept, so bits above 16 are dropped; on a
                // little-endian host 0x1234 gives 34 12 00 00, which is cut to 34 12 and reversed
                // to 12 34.
                Array.Resize(ref Bytes, 2);
                Array.Reverse(Bytes);
                BitConverter.ToUInt16(Bytes, 0);
            }
            catch (Exception) {
                Bytes = new byte[2];
            }

            bw.Write(Bytes);
        }

        public static uint Read_UInt32_BE(ref BinaryReader br) {
            uint Result = 0;
            byte[] buf;

            try {
                buf = br.ReadBytes(4);
                Array.Reverse(buf);
                Result = BitConverter.ToUInt32(buf, 0);
            }
            catch (Exception) {
            }

            return Result;
        }

        public static void Save_UInt32_BE(ref BinaryWriter bw, uint Value) {
            byte[] Bytes;

            try {
                Bytes = BitConverter.GetBytes(Value);
                Array.Resize(ref Bytes, 4);
                Array.Reverse(Bytes);
                BitConverter.ToUInt32(Bytes, 0);
            }
            catch (Exception) {
                Bytes = new byte[4];
            }

            bw.Write(Bytes);
        }
    }
}
