/*
 * Round-trip tests for CCPK and CWAVE against films and WAVE files built byte by byte in a
 * temporary folder for each test. Write_Film lays out a big-endian FILM header, an FDSC
 * description and a STAB chunk table, followed by audio, video and audio chunks. Write_WAVE wraps
 * little-endian RIFF chunks. The tests read a film, run either the extract steps or the
 * import-and-save steps, and compare the bytes written with what the helpers predict, including a
 * header and video chunk that must survive a save unchanged. Further facts cover the failure code
 * 1 on wrong input, WAVE chunk order and FMain.Change_Extension.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace CPKAudioMixer.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own folder from the
    /// constructor, and Dispose deletes that folder with everything in it afterwards.
    /// </summary>
    public class FilmTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID in "N" form (32 hex digits, no dashes) keeps the folders of separate tests
        /// and runs apart.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "cpkmixer-" + Guid.NewGuid().ToString("N"));

        public FilmTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Arbitrary bytes for the single video chunk; the save test checks that they come back
        /// unchanged at the same offset.
        /// </summary>
        private static readonly byte[] Video = { 0xAA, 0xBB, 0xCC, 0xDD, 0xEE };

        /// <summary>
        /// Returns the low size bytes of value, most significant first, on a little-endian
        /// BitConverter: BE(22050, 2) takes 22 56 from 22 56 00 00 and reverses them to 56 22.
        /// </summary>
        private static byte[] BE(uint value, int size)
        {
            byte[] bytes = BitConverter.GetBytes(value).Take(size).ToArray();
            Array.Reverse(bytes);
            return bytes;
        }

        // A film with an audio chunk, a video chunk and a second audio chunk, in that order.
        private string Write_Film(string name, byte channels, byte bits, byte[] audio1, byte[] audio2,
            uint fdscLength = 32, byte compression = 0)
        {
            byte[][] chunks = { audio1, Video, audio2 };
            List<byte> table = new List<byte>();
            // Offsets count from the first chunk's data, not from the file start; with an 8-byte
            // audio1 and the 5-byte video, the entries get offsets 0, 8 and 13.
            uint offset = 0;
            // Each table entry is 16 bytes: offset, length, a field set to 0xFFFFFFFF for audio
            // and 0x21 for the video chunk, and 1.
            foreach (byte[] chunk in chunks)
            {
                table.AddRange(BE(offset, 4));
                table.AddRange(BE((uint)chunk.Length, 4));
                table.AddRange(BE(chunk == Video ? 0x00000021u : 0xFFFFFFFFu, 4));
                table.AddRange(BE(1, 4));
                offset += (uint)chunk.Length;
            }
            List<byte> film = new List<byte>();
            film.AddRange(Encoding.ASCII.GetBytes("FILM"));
            // The FILM length is the whole header up to the chunk data: 16 for this block, 32 for
            // FDSC, and 16 for STAB plus 16 per entry, so 112 for three chunks.
            film.AddRange(BE((uint)(16 + 32 + 16 + table.Count), 4));
            film.AddRange(Encoding.ASCII.GetBytes("1.09"));
            film.AddRange(BE(0, 4));
            film.AddRange(Encoding.ASCII.GetBytes("FDSC"));
            // Read_CPK_File must fail when this is 24 instead of 32, as
            // Open_fails_on_anything_but_an_uncompressed_film expects.
            film.AddRange(BE(fdscLength, 4));
            film.AddRange(Encoding.ASCII.GetBytes("cvid"));
            film.AddRange(BE(120, 4));
            film.AddRange(BE(160, 4));
            // Channels, bits and compression come from the caller; the test with compression 2
            // expects opening to fail.
            film.AddRange(new byte[] { 24, channels, bits, compression });
            film.AddRange(BE(22050, 2));
            // Six zero bytes bring FDSC to its 32 bytes: 4+4+4+4+4+4+2+6.
            film.AddRange(new byte[6]);
            film.AddRange(Encoding.ASCII.GetBytes("STAB"));
            // The STAB length covers its own 16-byte heading plus the table.
            film.AddRange(BE((uint)(16 + table.Count), 4));
            film.AddRange(BE(600, 4));
            film.AddRange(BE((uint)chunks.Length, 4));
            film.AddRange(table);
            // Chunk bodies follow the table in the same order as its entries, so audio1 starts
            // right at the header length.
            foreach (byte[] chunk in chunks)
            {
                film.AddRange(chunk);
            }
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, film.ToArray());
            return path;
        }

        private static byte[] Chunk(string id, params byte[][] parts)
        {
            byte[] body = parts.SelectMany(p => p).ToArray();
            return Encoding.ASCII.GetBytes(id).Concat(BitConverter.GetBytes(body.Length)).Concat(body).ToArray();
        }

        /// <summary>
        /// Builds a 16-byte PCM fmt body plus extra, with byte rate rate*channels*bits/8 and block
        /// align channels*bits/8; for example, 22050 Hz stereo 16-bit gives 88200 and 4.
        /// </summary>
        private static byte[] Fmt(ushort tag, ushort channels, uint rate, ushort bits, byte[] extra)
        {
            return Chunk("fmt ", BitConverter.GetBytes(tag), BitConverter.GetBytes(channels),
                BitConverter.GetBytes(rate), BitConverter.GetBytes(rate * channels * bits / 8),
                BitConverter.GetBytes((ushort)(channels * bits / 8)), BitConverter.GetBytes(bits), extra);
        }

        /// <summary>
        /// The RIFF body is "WAVE" followed by the chunks exactly in the given order, so tests can
        /// put fmt after other chunks or leave out data.
        /// </summary>
        private string Write_WAVE(string name, params byte[][] chunks)
        {
            string path = Path.Combine(folder, name);
            byte[] body = chunks.SelectMany(c => c).ToArray();
            File.WriteAllBytes(path, Chunk("RIFF", Encoding.ASCII.GetBytes("WAVE"), body));
            return path;
        }

        // The steps of FMain's Extract button.
        private static byte[] Extract(CCPK film, string path)
        {
            // Only PCM tag 1 and the film's rate, channels and bits are set; Save_WAVE_File
            // returns 0 on success.
            CWAVE wave = new CWAVE();
            wave.wFormatTag = 1;
            wave.nSamplesPerSec = film.audio_frequency;
            wave.nChannels = film.audio_num_channels;
            wave.wBitsPerSample = film.audio_bits_per_sample;
            Assert.Equal(0, wave.Save_WAVE_File(path, film.audio_data));
            return File.ReadAllBytes(path);
        }

        /// <summary>
        /// Each row gives channels, bits, the first and second audio chunks as stored in the film,
        /// and the PCM the WAVE must hold. In the 16-bit row each chunk is split in halves:
        /// audio1's left samples 0102, 0304 and right samples 0506, 0708 become 02 01 06 05 04 03
        /// 08 07. In the 8-bit row each byte is flipped by 0x80.
        /// </summary>
        public static IEnumerable<object[]> Formats()
        {
            // Big-endian signed samples, all left then all right, become little-endian interleaved.
            yield return new object[] { (byte)2, (byte)16,
                new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 },
                new byte[] { 0x11, 0x12, 0x13, 0x14 },
                new byte[] { 0x02, 0x01, 0x06, 0x05, 0x04, 0x03, 0x08, 0x07, 0x12, 0x11, 0x14, 0x13 } };
            // Signed 8-bit samples become unsigned.
            yield return new object[] { (byte)1, (byte)8,
                new byte[] { 0x00, 0x7F, 0x80 }, new byte[] { 0xFF },
                new byte[] { 0x80, 0xFF, 0x00, 0x7F } };
        }

        [Theory]
        [MemberData(nameof(Formats))]
        public void Extract_writes_a_PCM_WAVE_of_all_audio_chunks_in_order(byte channels, byte bits,
            byte[] audio1, byte[] audio2, byte[] pcm)
        {
            CCPK film = new CCPK();
            // A return of 0 means success, and audio_data then holds both audio chunks already
            // converted, which is what Extract writes.
            Assert.Equal(0, film.Read_CPK_File(Write_Film("a.cpk", channels, bits, audio1, audio2)));

            byte[] wave = Extract(film, Path.Combine(folder, "a.wav"));

            // The RIFF size is 36 plus the data: 4 for "WAVE", 24 for the fmt chunk and 8 for the
            // data heading, so the samples start at byte 44.
            byte[] expected = Encoding.ASCII.GetBytes("RIFF").Concat(BitConverter.GetBytes(36 + pcm.Length))
                .Concat(Encoding.ASCII.GetBytes("WAVE"))
                .Concat(Fmt(1, channels, 22050, bits, new byte[0]))
                .Concat(Chunk("data", pcm)).ToArray();
            Assert.Equal(expected, wave);
        }

        [Theory]
        [MemberData(nameof(Formats))]
        public void Import_and_save_keep_the_video_and_put_the_WAVE_in_the_audio_chunks(byte channels,
            byte bits, byte[] audio1, byte[] audio2, byte[] pcm)
        {
            string source = Write_Film("b.cpk", channels, bits, audio1, audio2);
            // The WAVE is cut, or zero-padded, to the film's audio length.
            int longer = bits == 16 ? 4 : -1;
            // XOR with 0x5A changes every byte, the appended zeros too, so a save that kept the
            // old audio fails; 16-bit gives 12 changed PCM bytes plus four 0x5A bytes.
            byte[] imported = pcm.Concat(new byte[4]).Take(pcm.Length + longer).Select(b => (byte)(b ^ 0x5A)).ToArray();
            CCPK film = new CCPK();
            CWAVE wave = new CWAVE();
            Assert.Equal(0, film.Read_CPK_File(source));
            string wavePath = Write_WAVE("b.wav", Fmt(1, channels, 22050, bits, new byte[0]), Chunk("data", imported));
            // A player that has the WAVE open for reading does not stop the import.
            using (new FileStream(wavePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Assert.Equal(0, wave.Read_WAVE_File(wavePath));
            }
            Assert.True(wave.wFormatTag == 1 && wave.nSamplesPerSec == film.audio_frequency
                && wave.nChannels == film.audio_num_channels && wave.wBitsPerSample == film.audio_bits_per_sample);

            // Only the data chunk's bytes are handed over; the checks below require them fitted to
            // the audio chunks' total length, with the file size unchanged.
            film.Replace_Audio_Data(wave.RawWAVEData);
            string saved = Path.Combine(folder, "b-modded.cpk");
            Assert.Equal(0, film.Save_CPK_File(saved));

            byte[] before = File.ReadAllBytes(source);
            byte[] after = File.ReadAllBytes(saved);
            // Equal lengths and identical first 112 bytes mean the chunk table and descriptions
            // were written back unchanged.
            Assert.Equal(before.Length, after.Length);
            int header = before.Length - audio1.Length - Video.Length - audio2.Length;
            Assert.Equal(before.Take(header), after.Take(header));
            // The video sits between the audio chunks, at the header length plus audio1's length.
            Assert.Equal(Video, after.Skip(header + audio1.Length).Take(Video.Length));

            CCPK reopened = new CCPK();
            Assert.Equal(0, reopened.Read_CPK_File(saved));
            byte[] extracted = Extract(reopened, Path.Combine(folder, "b2.wav"));
            // For 8-bit, the expected data is the three changed bytes followed by a 00 for the
            // padding; Skip(44) drops the WAVE header.
            Assert.Equal(imported.Concat(new byte[4]).Take(pcm.Length), extracted.Skip(44));
        }

        [Fact]
        public void Open_fails_on_anything_but_an_uncompressed_film()
        {
            byte[] audio = { 1, 2, 3 };
            string wave = Write_WAVE("c.wav", Fmt(1, 1, 22050, 8, new byte[0]), Chunk("data", audio));
            // Each case, from a WAVE file opened as a film to a missing path, must give 1 rather
            // than throw.
            Assert.Equal(1, new CCPK().Read_CPK_File(wave));
            // These films match a valid one except for the FDSC length or the compression byte, so
            // that field alone decides the failure.
            Assert.Equal(1, new CCPK().Read_CPK_File(Write_Film("c1.cpk", 1, 8, audio, audio, fdscLength: 24)));
            Assert.Equal(1, new CCPK().Read_CPK_File(Write_Film("c2.cpk", 1, 8, audio, audio, compression: 2)));
            Assert.Equal(1, new CCPK().Read_CPK_File(Path.Combine(folder, "missing.cpk")));
        }

        [Fact]
        public void WAVE_reading_takes_chunks_in_any_order_and_needs_a_data_chunk()
        {
            byte[] pcm = { 1, 2, 3 };
            CWAVE wave = new CWAVE();
            // LIST and fact come before fmt, so the reader must step over chunks by their lengths
            // and pick fmt and data by id.
            Assert.Equal(0, wave.Read_WAVE_File(Write_WAVE("d.wav", Chunk("LIST", new byte[] { 9, 9, 9, 9, 9, 9 }),
                Chunk("fact", BitConverter.GetBytes(2)), Fmt(1, 2, 11025, 8, new byte[0]), Chunk("data", pcm))));
            Assert.Equal(2, wave.nChannels);
            Assert.Equal(11025u, wave.nSamplesPerSec);
            Assert.Equal(pcm, wave.RawWAVEData);

            // A float WAVE's fmt chunk carries 2 more bytes, which are skipped.
            wave = new CWAVE();
            Assert.Equal(0, wave.Read_WAVE_File(Write_WAVE("e.wav", Fmt(3, 1, 22050, 32, new byte[2]),
                Chunk("fact", BitConverter.GetBytes(1)), Chunk("data", pcm))));
            Assert.Equal(3, wave.wFormatTag);
            Assert.Equal(pcm, wave.RawWAVEData);

            // A fmt chunk with no data chunk gives 1.
            Assert.Equal(1, new CWAVE().Read_WAVE_File(Write_WAVE("f.wav", Fmt(1, 1, 22050, 8, new byte[0]))));
        }

        [Fact]
        public void Change_Extension_replaces_only_the_file_names_extension()
        {
            using (FMain main = new FMain())
            {
                // Dots in "my.dir" and the first dot of "a.b" must not count as the extension; a
                // path without one gets ".wav" appended, and an empty path becomes just ".wav".
                Assert.Equal(@"C:\my.dir\a.b.wav", main.Change_Extension(@"C:\my.dir\a.b.cpk", ".wav"));
                Assert.Equal(@"C:\my.dir\film.wav", main.Change_Extension(@"C:\my.dir\film", ".wav"));
                Assert.Equal(".wav", main.Change_Extension("", ".wav"));
            }
        }
    }
}
