/*
 * Holds one 16-byte row of the film's sample table: a chunk's offset into the data after the
 * table, its length and two info words, read and written as big-endian values in the same order.
 */
using System.IO;

namespace CPKAudioMixer {
    public class CCPKEntry {
        public uint chunk_offset;
        public uint chunk_length;
        public uint sample_info1;
        public uint sample_info2;

        public CCPKEntry() {
            chunk_offset = 0;
            chunk_length = 0;
            sample_info1 = 0;
            sample_info2 = 0;
        }

        public void Read_Entry(ref BinaryReader br) {
            chunk_offset = AuxIO.Read_UInt32_BE(ref br);
            chunk_length = AuxIO.Read_UInt32_BE(ref br);
            sample_info1 = AuxIO.Read_UInt32_BE(ref br);
            sample_info2 = AuxIO.Read_UInt32_BE(ref br);
        }

        public void Save_Entry(ref BinaryWriter bw) {
            AuxIO.Save_UInt32_BE(ref bw, chunk_offset);
            AuxIO.Save_UInt32_BE(ref bw, chunk_length);
            AuxIO.Save_UInt32_BE(ref bw, sample_info1);
            AuxIO.Save_UInt32_BE(ref bw, sample_info2);
        }

        /// <summary>
        /// A row is audio only when sample_info1 has all bits set (0xFFFFFFFF); any other value
        /// marks a non-audio chunk.
        /// </summary>
        public bool Is_Audio_Entry() {
       	    if (sample_info1 == 0xFFFFFFFF) {
       	        return true;
       	    }
       	    else {
       	    	return false;
       	    }
        }
    }
}
