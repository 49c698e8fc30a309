/*
 * Reads and writes recordings made of 60000-byte blocks. Each block holds nine arrays of 3000
 * little-endian 16-bit samples (54000 bytes), then six Int32 values of AIP, then text slots at
 * fixed offsets, each padded with byte 10, and three Int32 values at 55158, 55172 and 55186.
 * saveRecordedEcgData writes blocks: with mode 1 it creates the file with its first block,
 * otherwise it appends the next block, and the caller keeps the block count in bigCounter.
 * loadEcgData takes the samples of one chosen block but the text and AIP from block 0, then
 * computes A3 to A6 and rebuilds A14. saveViewEcgData rewrites the text area of block 0 in place.
 * Data passes through the inherited EcgData fields and static MainForm members, and every method
 * first makes MainForm.WorkDir the current directory.
 */
using Ecg;
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;




namespace Ecg
{
    /// <summary>
    /// Moves the inherited sample arrays, AIP and the text fields, along with several static
    /// MainForm fields, to and from the block layout. Every text slot ends at byte 10. The writers
    /// fill each slot with 10 up to the next slot's offset, and the reader cuts each slot at the
    /// first 10 it finds. So a slot filled to the full width it is read with comes back whole.
    /// </summary>
    public class EcgFileIO : EcgData
    {
        /// <summary>
        /// Used only by loadEcgData, which passes each of A1 to A12 to its EliminateLargestSpike
        /// method after A3 to A6 have been computed.
        /// </summary>
        private EcgFilter MyEcgFilter = new EcgFilter();


        public EcgFileIO()
        {
        }


        /// <summary>
        /// Loads block loc (0-based) of fileName into the inherited arrays and returns 1. It
        /// returns 0 after a message box when the file is missing, and 0 with no message when
        /// loc*60000 lies past the end of the file. Samples come from block loc. AIP and all text
        /// are read at absolute offsets in block 0, and only watt, rrS and rrD are read relative to
        /// block loc. A negative loc is treated as 0.
        /// </summary>
        public int loadEcgData(string fileName, int loc)
        {

            int x;
            byte[] Bytes = new byte[80];

            var UTF8EncodingA = new UTF8Encoding();

            // This changes the process-wide current directory, so a relative fileName is resolved
            // against MainForm.WorkDir.
            Directory.SetCurrentDirectory(MainForm.WorkDir);
            MainForm.NewFormat = 0;

            // A missing file returns 0 before anything except the current directory and
            // MainForm.NewFormat has been changed.
            if (!File.Exists(fileName)) { MessageBox.Show("Ecg " + fileName + " not found"); return 0; }


            // RecordDate is cleared before the range check, so a call that returns 0 for an
            // out-of-range loc leaves it empty.
            RecordDate = "";
            if (loc < 0) { loc = 0; }

            var fi = new FileInfo(fileName);
            // Example: a file of 115190 bytes (block 0 plus one appended block) accepts loc 0 and
            // 1, while loc 2 gives 120000 > 115190 and returns 0. A file exactly 120000 bytes long
            // accepts loc 2, and the short-block check below then falls back to block 0.
            if (loc * 60000 > fi.Length)
            {
                return 0;
            }

            // Captured before reading and used only when the stored record date is shorter than 4
            // characters. DateTime.ToString() follows the current culture.
            string creationTime = fi.CreationTime.ToString();

            // FileStream with only a FileMode asks for read and write access, so the file must be
            // writable even though this method only reads it.
            using (BinaryReader reader = new BinaryReader(new FileStream(fileName, FileMode.Open)))
            {

                try
                {
                    // If the chosen block has fewer than its 54000 bytes of samples left, reading
                    // falls back to block 0. The last block that saveRecordedEcgData appends ends
                    // after its load and pressure values, short of 60000 bytes, and is read.
                    if ((loc - 1) * 60000 < fi.Length)
                    {
                        reader.BaseStream.Position = loc * 60000;
                    }
                    if (fi.Length - reader.BaseStream.Position < 54000)
                    {
                        reader.BaseStream.Position = 0;
                    }
                }
                catch
                {
                    // An exception while positioning also falls back to block 0.
                    reader.BaseStream.Position = 0;
                }


                // The arrays are read in the order A1, A2, A7 to A12, A14, 9 × 3000 × 2 = 54000
                // bytes, and this must match the write loops in saveRecordedEcgData. A3 to A6 are
                // not stored; they are computed from A1 and A2 further down.
                for (x = 0; x < 3000; x++) { A1[x] = reader.ReadUInt16(); }
                for (x = 0; x < 3000; x++) { A2[x] = reader.ReadUInt16(); }

                for (x = 0; x < 3000; x++) { A7[x] = reader.ReadUInt16(); }
                for (x = 0; x < 3000; x++) { A8[x] = reader.ReadUInt16(); }
                for (x = 0; x < 3000; x++) { A9[x] = reader.ReadUInt16(); }
                for (x = 0; x < 3000; x++) { A10[x] = reader.ReadUInt16(); }
                for (x = 0; x < 3000; x++) { A11[x] = reader.ReadUInt16(); }
                for (x = 0; x < 3000; x++) { A12[x] = reader.ReadUInt16(); }
                for (x = 0; x < 3000; x++) { A14[x] = reader.ReadUInt16(); }

                // The arguments 80 and 2900 are the same ones used for A3 to A6 below. A14 is not
                // passed here, because its contents are replaced later.
                Functies.AdjustToMinimum(ref A1, 80, 2900);
                Functies.AdjustToMinimum(ref A2, 80, 2900);

                Functies.AdjustToMinimum(ref A7, 80, 2900);
                Functies.AdjustToMinimum(ref A8, 80, 2900);
                Functies.AdjustToMinimum(ref A9, 80, 2900);
                Functies.AdjustToMinimum(ref A10, 80, 2900);
                Functies.AdjustToMinimum(ref A11, 80, 2900);
                Functies.AdjustToMinimum(ref A12, 80, 2900);

                // From here on every offset is absolute, so this data always comes from block 0
                // whatever loc is. The six Int32 values fill bytes 54000 to 54023.
                reader.BaseStream.Position = 54000;
                for (x = 0; x < 6; x++) { AIP[x] = reader.ReadInt32(); }


                // The header slot runs from 54024 to 54099. 75 bytes are read, and the text goes
                // to MainForm.GlobalAttribuutString rather than to an inherited field.
                reader.BaseStream.Position = 54024;
                Bytes = reader.ReadBytes(75);
                // x stops at the index of the first byte 10, or at Bytes.Length if there is none,
                // so GetString decodes only the bytes before the terminator. Near the end of the
                // file ReadBytes can return fewer bytes, which the loop bound also handles.
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) { break; } }
                MainForm.GlobalAttribuutString = UTF8EncodingA.GetString(Bytes, 0, x);


                // Several slots are read one byte short of their width (49 of 50 here, 19 of 20
                // for the birth slots), so the last byte of those slots never belongs to the
                // value.
                reader.BaseStream.Position = 54100;
                Bytes = reader.ReadBytes(49);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                PatientName = UTF8EncodingA.GetString(Bytes, 0, x);

                reader.BaseStream.Position = 54150;
                Bytes = reader.ReadBytes(49);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                PatientFirstName = UTF8EncodingA.GetString(Bytes, 0, x);

                reader.BaseStream.Position = 54200;
                Bytes = reader.ReadBytes(19);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                PatientBirthYear = UTF8EncodingA.GetString(Bytes, 0, x);

                reader.BaseStream.Position = 54220;
                Bytes = reader.ReadBytes(19);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                PatientBirthMonth = UTF8EncodingA.GetString(Bytes, 0, x);

                reader.BaseStream.Position = 54240;
                Bytes = reader.ReadBytes(19);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                PatientBirthDay = UTF8EncodingA.GetString(Bytes, 0, x);

                reader.BaseStream.Position = 54260;
                Bytes = reader.ReadBytes(19);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                PatientBirthDate = UTF8EncodingA.GetString(Bytes, 0, x);

                // A one-character day or month gets a leading zero, so "7" becomes "07". When the
                // stored full birth date is blank or one character long, it is rebuilt as
                // day/month/year from these padded parts.
                if (PatientBirthDay.Length < 2) { PatientBirthDay = "0" + PatientBirthDay; }
                if (PatientBirthMonth.Length < 2) { PatientBirthMonth = "0" + PatientBirthMonth; }
                if (PatientBirthDate.Trim().Length < 2) { PatientBirthDate = PatientBirthDay + @"/" + PatientBirthMonth + @"/" + PatientBirthYear; }

                reader.BaseStream.Position = 54280;
                Bytes = reader.ReadBytes(69);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                PatientDossier = UTF8EncodingA.GetString(Bytes, 0, x);

                reader.BaseStream.Position = 54350;
                Bytes = reader.ReadBytes(9);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                PatientSex = UTF8EncodingA.GetString(Bytes, 0, x);

                reader.BaseStream.Position = 54360;
                Bytes = reader.ReadBytes(29);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                RecordDate = UTF8EncodingA.GetString(Bytes, 0, x);
                // The result also goes to MainForm.GlobalRecordDate, which saveViewEcgData writes
                // back to 54360, so a load before a view save keeps the record date.
                if (RecordDate.Length < 4) { RecordDate = creationTime; }
                MainForm.GlobalRecordDate = RecordDate;

                reader.BaseStream.Position = 54390;
                Bytes = reader.ReadBytes(10);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                // If decoding throws, the text "700" is stored instead. The port slot below uses
                // the same pattern with "Com0".
                try
                {
                    MainForm.BatTensionToSave = UTF8EncodingA.GetString(Bytes, 0, x);
                }
                catch
                {
                    MainForm.BatTensionToSave = "700";
                }

                reader.BaseStream.Position = 54400;
                Bytes = reader.ReadBytes(10);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                try
                {
                    MainForm.RecordedByComport = UTF8EncodingA.GetString(Bytes, 0, x);
                }
                catch
                {
                    MainForm.RecordedByComport = "Com0";
                }



                // SG9 to SG14 are six consecutive 80-byte slots from 54500 to 54979. No seek is
                // needed between them because each ReadBytes(80) moves the position on by 80.
                reader.BaseStream.Position = 54500;
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                SG9 = UTF8EncodingA.GetString(Bytes, 0, x);

                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                SG10 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                SG11 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                SG12 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                SG13 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                SG14 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }

                // The explicit seek puts SG15 at its own slot however far the reads above have
                // moved. saveRecordedEcgData fills this slot from MainForm.User.
                reader.BaseStream.Position = 54980;
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                SG15 = UTF8EncodingA.GetString(Bytes, 0, x);

                // Five 14-byte slots from 55060 to 55129. saveViewEcgData fills them, in this
                // order, from MainForm.Frequentie, PQtime, QRStime, QTtime and QTcTime.
                reader.BaseStream.Position = 55060;
                Bytes = reader.ReadBytes(14);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                MainForm.StSSS1 = UTF8EncodingA.GetString(Bytes, 0, x);

                reader.BaseStream.Position = 55074;
                Bytes = reader.ReadBytes(14);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                MainForm.StSSS2 = UTF8EncodingA.GetString(Bytes, 0, x);

                reader.BaseStream.Position = 55088;
                Bytes = reader.ReadBytes(14);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                MainForm.StSSS3 = UTF8EncodingA.GetString(Bytes, 0, x);

                reader.BaseStream.Position = 55102;
                Bytes = reader.ReadBytes(14);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                MainForm.StSSS4 = UTF8EncodingA.GetString(Bytes, 0, x);


                reader.BaseStream.Position = 55116;
                Bytes = reader.ReadBytes(14);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                MainForm.StSSS5 = UTF8EncodingA.GetString(Bytes, 0, x);


                // Each group holds six 80-byte slots read one after another: DG from 55200 to
                // 55679, EG from 55700, FG from 56200 and ESG from 56700. Each group is followed
                // by 20 padding bytes.
                reader.BaseStream.Position = 55200;
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                DG9 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                DG10 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                DG11 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                DG12 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                DG13 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                DG14 = UTF8EncodingA.GetString(Bytes, 0, x);

                reader.BaseStream.Position = 55700;
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                EG9 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                EG10 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                EG11 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                EG12 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                EG13 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                EG14 = UTF8EncodingA.GetString(Bytes, 0, x);


                reader.BaseStream.Position = 56200;
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                FG9 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                FG10 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                FG11 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                FG12 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                FG13 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                FG14 = UTF8EncodingA.GetString(Bytes, 0, x);


                reader.BaseStream.Position = 56700;
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                ESG9 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                ESG10 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                ESG11 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                ESG12 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                ESG13 = UTF8EncodingA.GetString(Bytes, 0, x);
                Bytes = reader.ReadBytes(80);
                for (x = 0; x < Bytes.Length; x++) { if (Bytes[x] == 10) break; }
                ESG14 = UTF8EncodingA.GetString(Bytes, 0, x);

                // Only these three Int32 values are read relative to block loc, so each block
                // keeps its own watt, rrS and rrD, stored at index loc of the MainForm arrays. A
                // failed seek falls back to block 0's offset, and a failed read, for example past
                // the end of the file, stores 0.
                try { reader.BaseStream.Position = loc * 60000 + 55158; } catch { reader.BaseStream.Position = 55158; };
                try { MainForm.LOADWGRAPH[loc] = reader.ReadInt32(); } catch { MainForm.LOADWGRAPH[loc] = 0; };
                try { reader.BaseStream.Position = loc * 60000 + 55172; } catch { reader.BaseStream.Position = 55172; };
                try { MainForm.RRSGRAPH[loc] = reader.ReadInt32(); } catch { MainForm.RRSGRAPH[loc] = 0; };
                try { reader.BaseStream.Position = loc * 60000 + 55186; } catch { reader.BaseStream.Position = 55186; };
                try { MainForm.RRDGRAPH[loc] = reader.ReadInt32(); } catch { MainForm.RRDGRAPH[loc] = 0; };

                reader.Close();
            }

            // A3 = 8096 + A2 − A1 while A1 is below 8096 + A2; for example A1 = 500 and A2 = 300
            // give 7896. Otherwise the previous value is repeated, except at x = 0 and 1, where
            // the old content stays. The next line then copies A3[1] into A3[0].
            for (x = 0; x < 3000; x++) { if (A1[x] < 8096 + A2[x]) { A3[x] = (8096 + A2[x] - A1[x]); } else if (x > 1) { A3[x] = A3[x - 1]; } }
            A3[0] = A3[1];

            // Integer division: A1 = 500 and A2 = 300 give (3596 + 3796) / 2 = 3696. Unlike A3, A5
            // and A6, there is no condition here.
            for (x = 0; x < 3000; x++) { A4[x] = (4096 - A1[x] + (4096 - A2[x])) / 2; }


            // Computed only while A2 < 4096 + 2·A1; for example A1 = 500 and A2 = 300 give (4096 +
            // 1000 − 300) / 2 = 2398. Where the condition fails, the element keeps whatever it
            // held before this call.
            for (x = 0; x < 3000; x++) { if (A2[x] < 4096 + 2 * A1[x]) { A5[x] = (4096 + 2 * A1[x] - A2[x]) / 2; } }

            // The same formula as A5 with A1 and A2 swapped: A1 = 500 and A2 = 300 give (4096 +
            // 600 − 500) / 2 = 2098.
            for (x = 0; x < 3000; x++) { if (A1[x] < 4096 + 2 * A2[x]) { A6[x] = (4096 + 2 * A2[x] - A1[x]) / 2; } }

            // The derived leads are levelled as the stored ones are after reading, so that all
            // twelve lie at the same low level for the pages that draw them unshifted.
            Functies.AdjustToMinimum(ref A3, 80, 2900);
            Functies.AdjustToMinimum(ref A4, 80, 2900);
            Functies.AdjustToMinimum(ref A5, 80, 2900);
            Functies.AdjustToMinimum(ref A6, 80, 2900);

            // Replaces the A14 samples just read with a fixed pattern. Runs of about 75 samples
            // alternate between a low level that starts at 60 and rises by one every 15 samples,
            // and a high level that starts at 252 and falls the same way. For example, x = 75
            // gives 60 + 75/15 = 65, x = 76 gives 252 − 6/15 = 252, and x = 150 gives 252 − 80/15
            // = 247.
            for (x = 0; x < 750; x++)
            {
                if (x <= 75) { A14[x] = 60 + x / 15; }
                if (x > 75 && x <= 150) { A14[x] = 252 - (x - 70) / 15; }
                if (x > 150 && x <= 225) { A14[x] = 60 + (x - 150) / 15; }
                if (x > 225 && x <= 300) { A14[x] = 252 - (x - 225) / 15; }
                if (x > 300 && x <= 375) { A14[x] = 60 + (x - 300) / 15; }
                if (x > 375 && x <= 450) { A14[x] = 252 - (x - 375) / 15; }
                if (x > 450 && x <= 525) { A14[x] = 60 + (x - 450) / 15; }
                if (x > 525 && x <= 600) { A14[x] = 252 - (x - 525) / 15; }
                if (x > 600 && x <= 675) { A14[x] = 60 + (x - 600) / 15; }
                if (x > 675 && x <= 750) { A14[x] = 252 - (x - 675) / 15; }
            }
            // Samples 0 to 749 are copied to 750 to 1499, and then 0 to 1499 to 1500 to 2999, so
            // the 750-sample pattern repeats four times across the array.
            for (x = 750; x < 1500; x++)
            {
                A14[x] = A14[x - 750];
            }
            for (x = 1500; x < 3000; x++)
            {
                A14[x] = A14[x - 1500];
            }



            //Eliminate spike 
            MyEcgFilter.EliminateLargestSpike(ref A1, 3, 2997, 200); 
            MyEcgFilter.EliminateLargestSpike(ref A2, 3, 2997, 200);
            MyEcgFilter.EliminateLargestSpike(ref A3, 3, 2997, 200);
            MyEcgFilter.EliminateLargestSpike(ref A4, 3, 2997, 200);
            MyEcgFilter.EliminateLargestSpike(ref A5, 3, 2997, 200);
            MyEcgFilter.EliminateLargestSpike(ref A6, 3, 2997, 200);

            // A7 to A12 pass 400 where A1 to A6 pass 200, and A14 is not passed at all. Because
            // this step runs after A3 to A6 were computed, those arrays come from the unfiltered
            // A1 and A2 and are then filtered on their own.
            MyEcgFilter.EliminateLargestSpike(ref A7, 3, 2997, 400);
            MyEcgFilter.EliminateLargestSpike(ref A8, 3, 2997, 400);
            MyEcgFilter.EliminateLargestSpike(ref A9, 3, 2997, 400);
            MyEcgFilter.EliminateLargestSpike(ref A10, 3, 2997, 400);
            MyEcgFilter.EliminateLargestSpike(ref A11, 3, 2997, 400);
            MyEcgFilter.EliminateLargestSpike(ref A12, 3, 2997, 400);



            return 1;
          
        }  //End load data


        /// <summary>
        /// Shifts the stored arrays in memory, may recompute the reference points, then writes one
        /// block. With mode 1 it creates ecgFileName with block 0 and its text, but only if that
        /// file does not exist yet. Any other mode appends a block to MainForm.EcgFileName.
        /// bigCounter is raised by one for each block written and stays unchanged when mode 1 finds
        /// the file already there.
        /// </summary>
        public void saveRecordedEcgData(string ecgFileName, int mode, ref int bigCounter, int watt, int rrS, int rrD)
        {
            int x, v;
            string outputString;
            byte[] Bytes = new byte[80];

            var UTF8EncodingA = new UTF8Encoding();

            Directory.SetCurrentDirectory(MainForm.WorkDir);

            // Each stored array is shifted so that its smallest sample becomes 60. v is the
            // minimum, searched from a start of 65335 and raised to 1 if it is 0, and every sample
            // at or above v becomes sample − v + 60. A minimum of 1000 turns 1000 into 60 and 1500
            // into 560. A minimum of 0 leaves the zeros at 0 and moves every other sample to
            // sample + 59. The inherited arrays themselves change, not only the written copy.
            v = 65335;
            for (x = 0; x < 3000; x++) { if (v > A1[x]) { v = A1[x]; } }
            if (v < 1) { v = 1; }
            for (x = 0; x < 3000; x++) { if (v <= A1[x]) { A1[x] = A1[x] - v + 60; } }
            v = 65335;
            for (x = 0; x < 3000; x++) { if (v > A2[x]) { v = A2[x]; } }
            if (v < 1) { v = 1; }
            for (x = 0; x < 3000; x++) { if (v <= A2[x]) { A2[x] = A2[x] - v + 60; } }
            v = 65335;
            for (x = 0; x < 3000; x++) { if (v > A7[x]) { v = A7[x]; } }
            if (v < 1) { v = 1; }
            for (x = 0; x < 3000; x++) { if (v <= A7[x]) { A7[x] = A7[x] - v + 60; } }
            v = 65335;
            for (x = 0; x < 3000; x++) { if (v > A8[x]) { v = A8[x]; } }
            if (v < 1) { v = 1; }
            for (x = 0; x < 3000; x++) { if (v <= A8[x]) { A8[x] = A8[x] - v + 60; } }
            v = 65335;
            for (x = 0; x < 3000; x++) { if (v > A9[x]) { v = A9[x]; } }
            if (v < 1) { v = 1; }
            for (x = 0; x < 3000; x++) { if (v <= A9[x]) { A9[x] = A9[x] - v + 60; } }
            v = 65335;
            for (x = 0; x < 3000; x++) { if (v > A10[x]) { v = A10[x]; } }
            if (v < 1) { v = 1; }
            for (x = 0; x < 3000; x++) { if (v <= A10[x]) { A10[x] = A10[x] - v + 60; } }
            v = 65335;
            for (x = 0; x < 3000; x++) { if (v > A11[x]) { v = A11[x]; } }
            if (v < 1) { v = 1; }
            for (x = 0; x < 3000; x++) { if (v <= A11[x]) { A11[x] = A11[x] - v + 60; } }
            v = 65335;
            for (x = 0; x < 3000; x++) { if (v > A12[x]) { v = A12[x]; } }
            if (v < 1) { v = 1; }
            for (x = 0; x < 3000; x++) { if (v <= A12[x]) { A12[x] = A12[x] - v + 60; } }



            // Called only when MainForm.ShowRefPoints is 0, after the shift, with the shifted
            // arrays and AIP. AIP is written to the file directly after the samples.
            if (MainForm.ShowRefPoints == 0) { Functies.AutomaticRefPoints(A1, A2, A7, A8, A9, A10, A11, A12, AIP); }

            ushort Int_Sample;
            // When mode is 1 and the file already exists, nothing is written, so this branch never
            // overwrites an existing recording.
            if (mode == 1)
            {
                if (!File.Exists(ecgFileName))
                {

                    // Samples are written in the order loadEcgData reads them. Each one is cast to
                    // ushort, which in the default unchecked context keeps only its low 16 bits.
                    using (BinaryWriter writer = new BinaryWriter(new FileStream(ecgFileName, FileMode.Create)))
                    {

                    for (x = 0; x < 3000; x++)
                    {
                        Int_Sample = (ushort)A1[x];
                        writer.Write(Int_Sample);
                    }
                    for (x = 0; x < 3000; x++)
                    {
                        Int_Sample = (ushort)A2[x];
                        writer.Write(Int_Sample);
                    }
                    for (x = 0; x < 3000; x++)
                    {
                        Int_Sample = (ushort)A7[x];
                        writer.Write(Int_Sample);
                    }
                    for (x = 0; x < 3000; x++)
                    {
                        Int_Sample = (ushort)A8[x];
                        writer.Write(Int_Sample);
                    }
                    for (x = 0; x < 3000; x++)
                    {
                        Int_Sample = (ushort)A9[x];
                        writer.Write(Int_Sample);
                    }
                    for (x = 0; x < 3000; x++)
                    {
                        Int_Sample = (ushort)A10[x];
                        writer.Write(Int_Sample);
                    }
                    for (x = 0; x < 3000; x++)
                    {
                        Int_Sample = (ushort)A11[x];
                        writer.Write(Int_Sample);
                    }
                    for (x = 0; x < 3000; x++)
                    {
                        Int_Sample = (ushort)A12[x];
                        writer.Write(Int_Sample);
                    }
                    for (x = 0; x < 3000; x++)
                    {
                        Int_Sample = (ushort)A14[x];
                        writer.Write(Int_Sample);
                    }

                    // The six AIP values follow at 54000 to 54023 as little-endian Int32 values.
                    for (x = 0; x < 6; x++)
                    {
                        writer.Write(AIP[x]);
                    }

                    writer.BaseStream.Position = 54024;
                    // The header text is constant here, 41 characters long, so the cut to 74 has
                    // no effect and the padding after it ends the slot with byte 10.
                    outputString = "Ecg Header F12 Version 6.9 Android Set5.1";
                    if (outputString.Length > 74) { outputString = outputString.Substring(0, 74); }
                    Bytes = UTF8EncodingA.GetBytes(outputString);
                    writer.Write(Bytes);
                    while (writer.BaseStream.Position < 54100) { writer.Write((byte)10); }

                    // Slots have a fixed width. Text longer than its slot runs past the boundary,
                    // the padding loop then writes nothing, and the next slot's write overwrites
                    // the overflow. loadEcgData reads only 49 bytes of this slot.
                    writer.BaseStream.Position = 54100;
                    outputString = MainForm.PatientName;
                    Bytes = UTF8EncodingA.GetBytes(outputString);
                    writer.Write(Bytes);
                    while (writer.BaseStream.Position < 54150) { writer.Write((byte)10); }

                    writer.BaseStream.Position = 54150;
                    outputString = MainForm.PatientFirstName;
                    Bytes = UTF8EncodingA.GetBytes(outputString);
                    writer.Write(Bytes);
                    while (writer.BaseStream.Position < 54200) { writer.Write((byte)10); }

                    // The year, month and day slots get constant text rather than MainForm values.
                    // The full birth-date text goes into its own slot at 54260.
                    writer.BaseStream.Position = 54200;
                    outputString = "1951";
                    Bytes = UTF8EncodingA.GetBytes(outputString);
                    writer.Write(Bytes);
                    while (writer.BaseStream.Position < 54220) { writer.Write((byte)10); }

                    writer.BaseStream.Position = 54220;
                    outputString = "08";
                    Bytes = UTF8EncodingA.GetBytes(outputString);
                    writer.Write(Bytes);
                    while (writer.BaseStream.Position < 54240) { writer.Write((byte)10); }

                    writer.BaseStream.Position = 54240;
                    outputString = "20";
                    Bytes = UTF8EncodingA.GetBytes(outputString);
                    writer.Write(Bytes);
                    while (writer.BaseStream.Position < 54260) { writer.Write((byte)10); }

                    writer.BaseStream.Position = 54260;
                    outputString = MainForm.PatientBirthDate;
                    Bytes = UTF8EncodingA.GetBytes(outputString);
                    writer.Write(Bytes);
                    while (writer.BaseStream.Position < 54280) { writer.Write((byte)10); }

                    writer.BaseStream.Position = 54280;
                    outputString = MainForm.PatientDossier;
                    Bytes = UTF8EncodingA.GetBytes(outputString);
                    writer.Write(Bytes);
                    while (writer.BaseStream.Position < 54350) { writer.Write((byte)10); }

                    writer.BaseStream.Position = 54350;
                    outputString = MainForm.PatientSex;
                    Bytes = UTF8EncodingA.GetBytes(outputString);
                    writer.Write(Bytes);
                    while (writer.BaseStream.Position < 54360) { writer.Write((byte)10); }

                    writer.BaseStream.Position = 54360;
                    // The record date is the current time in the culture-dependent
                    // DateTime.ToString() form, and loadEcgData reads 29 bytes of this 30-byte
                    // slot.
                    outputString = System.DateTime.Now.ToString();
                    Bytes = UTF8EncodingA.GetBytes(outputString);
                    writer.Write(Bytes);
                    while (writer.BaseStream.Position < 54390) { writer.Write((byte)10); }

                    writer.BaseStream.Position = 54390;
                    outputString = MainForm.BatTensionToSave;
                    Bytes = UTF8EncodingA.GetBytes(outputString);
                    writer.Write(Bytes);
                    while (writer.BaseStream.Position < 54400) { writer.Write((byte)10); }

                    writer.BaseStream.Position = 54400;
                    // Read back by loadEcgData into MainForm.RecordedByComport.
                    outputString = MainForm.CMPRT;
                    Bytes = UTF8EncodingA.GetBytes(outputString);
                    writer.Write(Bytes);

                    while (writer.BaseStream.Position < 54410) { writer.Write((byte)10); }

                    // Bytes 54410 to 54979 become byte 10, so the SG9 to SG14 slots load as empty
                    // strings.
                    while (writer.BaseStream.Position < 54980) { writer.Write((byte)10); }
                    // An empty MainForm.User is replaced on MainForm itself. SG15 then takes that
                    // value and is written at 54980 with no padding of its own; the padding loop
                    // below supplies the byte 10 that ends it.
                    if(MainForm.User.Length < 1) { MainForm.User = "User1"; }

                    SG15 = MainForm.User;

                    Bytes = UTF8EncodingA.GetBytes(SG15.Trim());
                    writer.BaseStream.Position = 54980;
                    writer.Write(Bytes);

                    bigCounter = bigCounter + 1;
                    // Pads the file to bigCounter*60000 bytes, so the first block is complete
                    // before the fixed-offset values are written into it, and the next block,
                    // appended at block bigCounter, follows it directly.
                    while (writer.BaseStream.Position < bigCounter * 60000) { writer.Write((byte)10); }
                    // These offsets are absolute, so they land in block 0 whatever bigCounter was.
                    // The padding has already filled the timing slots from 55060 and the text
                    // groups from 55200 with byte 10, so loadEcgData reads them as empty. Each
                    // Int32 covers 4 bytes, for example 55158 to 55161.
                    writer.BaseStream.Position = 55158;
                    writer.Write(watt);
                    writer.BaseStream.Position = 55172;
                    writer.Write(rrS);
                    writer.BaseStream.Position = 55186;
                    writer.Write(rrD);
                    writer.Flush();
                    writer.Close();
                    }
                }
            }
            else
            {
                //FileStream save view/record

                using (BinaryWriter writer = new BinaryWriter(new FileStream(MainForm.EcgFileName, FileMode.Append)))
                { 
                    // Padding with byte 10 brings the file up to bigCounter*60000 + 1 bytes. The
                    // samples are then written starting at bigCounter*60000, the block after the
                    // last one written; bigCounter then counts this block too.
                    while (writer.BaseStream.Position < bigCounter * 60000 + 1) { writer.Write((byte)10); }
                    // FileMode.Append does not allow seeking back before the length the file had
                    // when it was opened, so this seek needs that length to be at most
                    // bigCounter*60000. Example: after mode 1 the file is 60000 bytes and
                    // bigCounter is 1. The padding adds one byte, the seek returns to 60000, and
                    // the samples fill 60000 to 113999. This branch writes to
                    // MainForm.EcgFileName, not to the ecgFileName argument.
                    writer.BaseStream.Position = bigCounter * 60000;

                    for (x = 0; x < 3000; x++)
                    {
                        Int_Sample = (ushort)A1[x];
                        writer.Write(Int_Sample);
                    }
                    for (x = 0; x < 3000; x++)
                    {
                        Int_Sample = (ushort)A2[x];
                        writer.Write(Int_Sample);
                    }
                    for (x = 0; x < 3000; x++)
                    {
                        Int_Sample = (ushort)A7[x];
                        writer.Write(Int_Sample);
                    }
                    for (x = 0; x < 3000; x++)
                    {
                        Int_Sample = (ushort)A8[x];
                        writer.Write(Int_Sample);
                    }
                    for (x = 0; x < 3000; x++)
                    {
                        Int_Sample = (ushort)A9[x];
                        writer.Write(Int_Sample);
                    }
                    for (x = 0; x < 3000; x++)
                    {
                        Int_Sample = (ushort)A10[x];
                        writer.Write(Int_Sample);
                    }
                    
                    for (x = 0; x < 3000; x++)
                    {
                        Int_Sample = (ushort)A11[x];
                        writer.Write(Int_Sample);
                    }
                    for (x = 0; x < 3000; x++)
                    {
                        Int_Sample = (ushort)A12[x];
                        writer.Write(Int_Sample);
                    }
                    for (x = 0; x < 3000; x++)
                    {
                        Int_Sample = (ushort)A14[x];
                        writer.Write(Int_Sample);
                    }

                    // AIP goes right after the samples at block offset 54000, as in block 0,
                    // although loadEcgData reads AIP only from block 0.
                    for (x = 0; x < 6; x++)
                    {
                        writer.Write(AIP[x]);
                    }

                   

                    // These offsets are based on block bigCounter, the block where the samples
                    // were just written and where loadEcgData reads them.
                    writer.BaseStream.Position = bigCounter * 60000 + 55158;
                    // No text slots are written for an appended block; the seek skips from the end
                    // of AIP straight to this offset. Continuing the example, the three values end
                    // at 115190, which becomes the file length.
                    writer.Write(watt);
                    writer.BaseStream.Position = bigCounter * 60000 + 55172;
                    writer.Write(rrS);
                    writer.BaseStream.Position = bigCounter * 60000 + 55186;
                    writer.Write(rrD);
                    // The count is raised only after every write of this block, so the next append
                    // pads to the following block; in the example bigCounter goes from 1 to 2.
                    bigCounter = bigCounter + 1;
                    writer.Flush();
                    writer.Close();
                }
            }
        }



        /// <summary>
        /// Rewrites the data area of block 0, offsets 54000 through 60000, in a file that already
        /// exists. The samples, the slots at 54390 and 54400, and bytes 55158 to 55199 are left as
        /// they are. It writes AIP, a header built from the header argument, the inherited patient
        /// and text fields, birth parts parsed from birth, the record date from
        /// MainForm.GlobalRecordDate, and five timing texts, and it recomputes MainForm.Frequentie
        /// on the way.
        /// </summary>
        public void saveViewEcgData(string ecgFilename, string header, string name, string firstName, string birth, string ID, string sex)
        {

            UTF8Encoding UTF8EncodingA = new UTF8Encoding();
            string outputString;
            int x;
            byte[] Bytes = new byte[80];
            outputString = birth;

            string firstPart = "", middlePart="", lastPart="";
            int firstSlash, secondSlash;

            // parse for patient birth
            if (outputString.Contains("/"))
            {
                // Example "3/1234": the first part is "3" and there is no second slash, so the
                // middle part becomes "01" and the last part is everything after the first slash,
                // "1234". Padding below turns this into day "03", month "01" and year "1234".
                firstSlash = outputString.IndexOf("/");
                firstPart = outputString.Substring(0, firstSlash);
                secondSlash = outputString.IndexOf("/", firstSlash + 1);
                if (secondSlash < 0) { secondSlash = firstSlash; }
                // If there is one slash only, or two are adjacent, the middle part defaults to "01".
                if (secondSlash - (firstSlash + 1) > 0)
                {
                    middlePart = outputString.Substring(firstSlash + 1, secondSlash - (firstSlash + 1));
                }
                else
                {
                    middlePart = "01";
                }
                lastPart = outputString.Substring(secondSlash + 1);
            }


            // A part that trims to one character is trimmed and given a leading zero. Other parts
            // keep any spaces, so " 12" stays three characters long and fails the length-2 tests
            // below.
            if (firstPart.Trim().Length == 1) { firstPart = "0" + firstPart.Trim(); }
            if (middlePart.Trim().Length == 1) { middlePart = "0" + middlePart.Trim(); }
            if (lastPart.Trim().Length == 1) { lastPart = "0" + lastPart.Trim(); }

            // The part with two characters decides the order: a two-character first part means
            // day/month/year, and a two-character last part means year/month/day. When both have
            // two characters, the second test runs last and wins, so "aa/bb/cc" gives day "cc" and
            // year "aa". Without a slash all three parts are empty, neither test passes, and the
            // inherited birth fields keep their values.
            if (firstPart.Length == 2 )
            {
                 PatientBirthDay = firstPart;
                 PatientBirthMonth = middlePart;
                 PatientBirthYear = lastPart;
            }
            if (lastPart.Length == 2 )
            {
                PatientBirthDay = lastPart;
                PatientBirthMonth = middlePart;
                PatientBirthYear = firstPart;
            }

                // FileMode.Open throws if the file does not exist. Writes overwrite existing bytes
                // in place, so the samples before 54000 stay as they are.
                Directory.SetCurrentDirectory(MainForm.WorkDir);
            using (BinaryWriter writer = new BinaryWriter(new FileStream(ecgFilename, FileMode.Open)))
            {

            // Writing AIP again at 54000 keeps any reference points changed since loading, and
            // loadEcgData reads them back from block 0.
            writer.BaseStream.Position = 54000;
            for (x = 0; x < 6; x++)
            {
                writer.Write(AIP[x]);
            }

            writer.BaseStream.Position = 54024;
            // A header without "Ecg Header" gets a fixed prefix, and a fixed suffix is added when
            // it is missing. After the cut to 74 characters, ASCII text ends by 54097, so byte
            // 54098, the 75th byte loadEcgData reads, is always a padding 10.
            if (header.Contains("Ecg Header")) { outputString = header; } else { outputString = "Ecg Header F12 Version 2.0 " + header; }
            if (!outputString.Contains("Android")) { outputString += " Android"; }
            
            if (outputString.Length > 74) { outputString = outputString.Substring(0, 74); }
            Bytes = UTF8EncodingA.GetBytes(outputString);
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 54100) { writer.Write((byte)10); }

            writer.BaseStream.Position = 54100;
            outputString = PatientName;
            Bytes = UTF8EncodingA.GetBytes(outputString);
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 54150) { writer.Write((byte)10); }

            writer.BaseStream.Position = 54150;
            outputString = PatientFirstName;
            Bytes = UTF8EncodingA.GetBytes(outputString);
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 54200) { writer.Write((byte)10); }

            writer.BaseStream.Position = 54200;
            outputString = PatientBirthYear;
            Bytes = UTF8EncodingA.GetBytes(outputString);
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 54220) { writer.Write((byte)10); }

            writer.BaseStream.Position = 54220;
            outputString = PatientBirthMonth;
            Bytes = UTF8EncodingA.GetBytes(outputString);
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 54240) { writer.Write((byte)10); }

            writer.BaseStream.Position = 54240;
            outputString = PatientBirthDay;
            Bytes = UTF8EncodingA.GetBytes(outputString);
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 54260) { writer.Write((byte)10); }

            // The birth argument is stored unchanged in the full-date slot, while the parsed parts
            // have gone to the three slots above.
            writer.BaseStream.Position = 54260;
            outputString = birth;
            Bytes = UTF8EncodingA.GetBytes(outputString);
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 54280) { writer.Write((byte)10); }

            writer.BaseStream.Position = 54280;
            outputString = ID;
            Bytes = UTF8EncodingA.GetBytes(outputString);
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 54350) { writer.Write((byte)10); }

            writer.BaseStream.Position = 54350;
            outputString = sex;
            Bytes = UTF8EncodingA.GetBytes(outputString);
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 54360) { writer.Write((byte)10); }

            writer.BaseStream.Position = 54360;
            // Unless something else has changed MainForm.GlobalRecordDate since loadEcgData set
            // it, the record date read at load time is written back unchanged.
            outputString = MainForm.GlobalRecordDate; 
            Bytes = UTF8EncodingA.GetBytes(outputString);
            writer.Write(Bytes);

            while (writer.BaseStream.Position < 54390) { writer.Write((byte)10); }

            // The battery tension and port slots at 54390 and 54400 are kept; padding runs from
            // 54410 to 54500.
            writer.BaseStream.Position = 54410;
            while (writer.BaseStream.Position < 54500) { writer.Write((byte)10); }

            // SG9 to SG15 are written trimmed into seven 80-byte slots from 54500 to 55059, each
            // padded with byte 10.
            writer.BaseStream.Position = 54500;

            Bytes = UTF8EncodingA.GetBytes(SG9.Trim());
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 54580) { writer.Write((byte)10); }

            Bytes = UTF8EncodingA.GetBytes(SG10.Trim());
            writer.BaseStream.Position = 54580; writer.Write(Bytes);
            while (writer.BaseStream.Position < 54660) { writer.Write((byte)10); }

            Bytes = UTF8EncodingA.GetBytes(SG11.Trim());
            writer.BaseStream.Position = 54660; writer.Write(Bytes);
            while (writer.BaseStream.Position < 54740) { writer.Write((byte)10); }


            Bytes = UTF8EncodingA.GetBytes(SG12.Trim());
            writer.BaseStream.Position = 54740; writer.Write(Bytes);
            while (writer.BaseStream.Position < 54820) { writer.Write((byte)10); }

            Bytes = UTF8EncodingA.GetBytes(SG13.Trim());
            writer.BaseStream.Position = 54820; writer.Write(Bytes);
            while (writer.BaseStream.Position < 54900) { writer.Write((byte)10); }

            Bytes = UTF8EncodingA.GetBytes(SG14.Trim());
            writer.BaseStream.Position = 54900; writer.Write(Bytes);
            while (writer.BaseStream.Position < 54980) { writer.Write((byte)10); }


            Bytes = UTF8EncodingA.GetBytes(SG15.Trim());
            writer.BaseStream.Position = 54980; writer.Write(Bytes);
            while (writer.BaseStream.Position < 55060) { writer.Write((byte)10); }

            writer.BaseStream.Position = 55060;

            // The value from Functies.FrequentieBepalen is also kept in MainForm.Frequentie.
            // Values below 100 get a single leading zero, so 72 becomes "072" but 5 becomes "05".
            MainForm.Frequentie = Functies.FrequentieBepalen(A1, A2, A7, A8, A9, A10, A11, A12);
            if (MainForm.Frequentie < 100)
            {
                outputString = "0" + MainForm.Frequentie.ToString();
            }
            else
            {
                outputString = MainForm.Frequentie.ToString();
            }


            Bytes = UTF8EncodingA.GetBytes(outputString);
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 55074) { writer.Write((byte)10); }

            writer.BaseStream.Position = 55074;

            // The PQ text is written only when AIP[0] is above 10; otherwise the slot holds "0".
            if (AIP[0] > 10)
            {
                if (MainForm.PQtime < 100)
                {
                    outputString = "0" + MainForm.PQtime.ToString();
                }
                else
                {
                    outputString = MainForm.PQtime.ToString();
                }
            }
            else
            {
                outputString = "0";
            }

            Bytes = UTF8EncodingA.GetBytes(outputString);
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 55088) { writer.Write((byte)10); }


            writer.BaseStream.Position = 55088;

            // QRS and QT use the same single-zero padding, so 88 becomes "088".
            if (MainForm.QRStime < 100)
            {
                outputString = "0" + MainForm.QRStime.ToString();
            }
            else
            {
                outputString = MainForm.QRStime.ToString();
            }

            Bytes = UTF8EncodingA.GetBytes(outputString);
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 55102) { writer.Write((byte)10); }
            
            writer.BaseStream.Position = 55102;
            if (MainForm.QTtime < 100)
            {
                outputString = "0" + MainForm.QTtime.ToString();
            }
            else
            {
                outputString = MainForm.QTtime.ToString();
            }

            Bytes = UTF8EncodingA.GetBytes(outputString);
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 55116) { writer.Write((byte)10); }
            
            writer.BaseStream.Position = 55116;
            // The "###" custom format drops leading zeros, prints nothing for zero and rounds any
            // fraction. A QTc of 0 is therefore written as "0", and 95 as "095".
            if (MainForm.QTcTime < 100)
            {
                outputString = "0" + MainForm.QTcTime.ToString("###");
            }
            else
            {
                outputString = MainForm.QTcTime.ToString("###");
            }

            Bytes = UTF8EncodingA.GetBytes(outputString);
            writer.Write(Bytes);
            // Padding covers 55130 to 55158. The load, systolic and diastolic values at 55158,
            // 55172 and 55186 are kept.
            while (writer.BaseStream.Position < 55158) { writer.Write((byte)10); }

            // DG9 to DG14 take six 80-byte slots from 55200 to 55679, followed by 20 padding bytes
            // up to 55700.
            Bytes = UTF8EncodingA.GetBytes(DG9.Trim());
            writer.BaseStream.Position = 55200;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 55280) { writer.Write((byte)10); }


            Bytes = UTF8EncodingA.GetBytes(DG10.Trim());
            writer.BaseStream.Position = 55280;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 55360) { writer.Write((byte)10); }
            

            Bytes = UTF8EncodingA.GetBytes(DG11.Trim());
            writer.BaseStream.Position = 55360;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 55440) { writer.Write((byte)10); }
            

            Bytes = UTF8EncodingA.GetBytes(DG12.Trim());
            writer.BaseStream.Position = 55440;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 55520) { writer.Write((byte)10); }
            

            Bytes = UTF8EncodingA.GetBytes(DG13.Trim());
            writer.BaseStream.Position = 55520;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 55600) { writer.Write((byte)10); }

            Bytes = UTF8EncodingA.GetBytes(DG14.Trim());
            writer.BaseStream.Position = 55600;
            writer.Write(Bytes);

            while (writer.BaseStream.Position < 55680) { writer.Write((byte)10); }

            while (writer.BaseStream.Position < 55700) { writer.Write((byte)10); }
            // Only EG9 is cut, to 78 characters of its untrimmed text before trimming. The other
            // text fields are written at full length, and any overflow is overwritten by the next
            // slot.
            if (EG9.Trim().Length > 78) { EG9 = EG9.Substring(0, 78);  }
            Bytes = UTF8EncodingA.GetBytes(EG9.Trim());
            writer.BaseStream.Position = 55700;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 55780) { writer.Write((byte)10); }


            Bytes = UTF8EncodingA.GetBytes(EG10.Trim());
            writer.BaseStream.Position = 55780;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 55860) { writer.Write((byte)10); }


            Bytes = UTF8EncodingA.GetBytes(EG11.Trim());
            writer.BaseStream.Position = 55860;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 55940) { writer.Write((byte)10); }


            Bytes = UTF8EncodingA.GetBytes(EG12.Trim());
            writer.BaseStream.Position = 55940;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 56020) { writer.Write((byte)10); }


            Bytes = UTF8EncodingA.GetBytes(EG13.Trim());
            writer.BaseStream.Position = 56020;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 56100) { writer.Write((byte)10); }

            Bytes = UTF8EncodingA.GetBytes(EG14.Trim());
            writer.BaseStream.Position = 56100;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 56180) { writer.Write((byte)10); }


            while (writer.BaseStream.Position < 56200) { writer.Write((byte)10); }

            // FG9 to FG14 fill 56200 to 56679, again followed by 20 padding bytes.
            Bytes = UTF8EncodingA.GetBytes(FG9.Trim());
            writer.BaseStream.Position = 56200;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 56280) { writer.Write((byte)10); }

            Bytes = UTF8EncodingA.GetBytes(FG10.Trim());
            writer.BaseStream.Position = 56280;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 56360) { writer.Write((byte)10); }

            Bytes = UTF8EncodingA.GetBytes(FG11.Trim());
            writer.BaseStream.Position = 56360;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 56440) { writer.Write((byte)10); }

            Bytes = UTF8EncodingA.GetBytes(FG12.Trim());
            writer.BaseStream.Position = 56440;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 56520) { writer.Write((byte)10); }

            Bytes = UTF8EncodingA.GetBytes(FG13.Trim());
            writer.BaseStream.Position = 56520;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 56600) { writer.Write((byte)10); }

            Bytes = UTF8EncodingA.GetBytes(FG14.Trim());
            writer.BaseStream.Position = 56600;
            writer.Write(Bytes);

            while (writer.BaseStream.Position < 56680) { writer.Write((byte)10); }

            while (writer.BaseStream.Position < 56700) { writer.Write((byte)10); }

            // ESG9 to ESG14 fill 56700 to 57179, the last text slots in the block.
            Bytes = UTF8EncodingA.GetBytes(ESG9.Trim());
            writer.BaseStream.Position = 56700;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 56780) { writer.Write((byte)10); }

            Bytes = UTF8EncodingA.GetBytes(ESG10.Trim());
            writer.BaseStream.Position = 56780;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 56860) { writer.Write((byte)10); }

            Bytes = UTF8EncodingA.GetBytes(ESG11.Trim());
            writer.BaseStream.Position = 56860;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 56940) { writer.Write((byte)10); }

            Bytes = UTF8EncodingA.GetBytes(ESG12.Trim());
            writer.BaseStream.Position = 56940;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 57020) { writer.Write((byte)10); }

            Bytes = UTF8EncodingA.GetBytes(ESG13.Trim());
            writer.BaseStream.Position = 57020;
            writer.Write(Bytes);
            while (writer.BaseStream.Position < 57100) { writer.Write((byte)10); }

            Bytes = UTF8EncodingA.GetBytes(ESG14.Trim());
            writer.BaseStream.Position = 57100;
            writer.Write(Bytes);

            while (writer.BaseStream.Position < 57180) { writer.Write((byte)10); }

            // Everything from the end of the ESG group through offset 60000 becomes byte 10, which
            // also lengthens a shorter file to 60001 bytes.
            while (writer.BaseStream.Position < 60001) { writer.Write((byte)10); }

            writer.Close();
            }

        }

    }

}
