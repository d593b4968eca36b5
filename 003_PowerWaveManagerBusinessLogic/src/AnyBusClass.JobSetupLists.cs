/*
 * Builds the in-memory tables behind the job settings list, the trace record list and the job
 * list, and picks a default value for a new job parameter. CreateJobSettingsItemsList constructs
 * the 90 display rows that CreateJobSetupInfoList then labels, so it must run first. Calling it
 * afterwards would replace the rows and lose the labels. CreateJobSetupInfoList also gives each of
 * 80 parameters a type code and a file_idx position. GetDefaultsForNewJob switches on those same
 * type codes, reads mode limit fields shared across the class and leaves its result in
 * modeDefaultValue rather than returning it. CreateTraceItemsList and InitializeJobItemsList reset
 * fixed-size row sets to blank text.
 */
using System;

namespace PowerWaveManager.BusinessLogic
{
    public partial class AnyBusClass
    {
        /// <summary>
        /// Fills two tables in one pass: jobSetupInfoList entries 0–79 (type code, file_idx and
        /// display name) and column 0 of jobSettingsItems rows 0–89. Some rows are left as blank
        /// separators, so a parameter's list index and its row index differ. The gap is the number
        /// of separators written before it. Every jobSettingsItems row touched here must already
        /// exist, which is why CreateJobSettingsItemsList has to be called beforehand.
        /// </summary>
        public void CreateJobSetupInfoList()
        {
            // Weld Mode is the only entry given type code 1, and it sits at file_idx 0 in row 0.
            jobSetupInfoList[0].Item_Type = 1;
            jobSetupInfoList[0].file_idx = 0;
            jobSetupInfoList[0].dsply_Name = "Weld Mode";
            jobSettingsItems[0].SubItems[0] = "Weld Mode";

            // From here to entry 65, each parameter advances file_idx by two, so file_idx equals
            // twice the list index. For example, entry 9 gets 18 and entry 65 gets 130.
            jobSetupInfoList[1].Item_Type = 8;
            jobSetupInfoList[1].file_idx = 2;
            jobSetupInfoList[1].dsply_Name = "Preflow - Time";
            jobSettingsItems[1].SubItems[0] = "Preflow - Time";
            // Row 2 is a blank separator after Preflow. From this point the row index runs one
            // ahead of the list index: entry 2 lands in row 3.
            jobSettingsItems[2].SubItems[0] = String.Empty;

            jobSetupInfoList[2].Item_Type = 8;
            jobSetupInfoList[2].file_idx = 4;
            jobSetupInfoList[2].dsply_Name = "Strike - Time";
            jobSettingsItems[3].SubItems[0] = "Strike - Time";

            // The Strike group sets the pattern reused by Start, UpSlope, DownSlope, Crater and
            // ReStrike: Time (8), WP (2), Trim (3), WC 1 to WC 4 (4 to 7), then WFS (9).
            jobSetupInfoList[3].Item_Type = 2;
            jobSetupInfoList[3].file_idx = 6;
            jobSetupInfoList[3].dsply_Name = "Strike - WP";
            jobSettingsItems[4].SubItems[0] = "Strike - WP";

            jobSetupInfoList[4].Item_Type = 3;
            jobSetupInfoList[4].file_idx = 8;
            jobSetupInfoList[4].dsply_Name = "Strike - Trim";
            jobSettingsItems[5].SubItems[0] = "Strike - Trim";

            jobSetupInfoList[5].Item_Type = 4;
            jobSetupInfoList[5].file_idx = 10;
            jobSetupInfoList[5].dsply_Name = "Strike - WC 1";
            jobSettingsItems[6].SubItems[0] = "Strike - WC 1";

            // WC 2, 3 and 4 each get their own type code (5, 6, 7), so GetDefaultsForNewJob can
            // read a separate limit pair for each.
            jobSetupInfoList[6].Item_Type = 5;
            jobSetupInfoList[6].file_idx = 12;
            jobSetupInfoList[6].dsply_Name = "Strike - WC 2";
            jobSettingsItems[7].SubItems[0] = "Strike - WC 2";

            jobSetupInfoList[7].Item_Type = 6;
            jobSetupInfoList[7].file_idx = 14;
            jobSetupInfoList[7].dsply_Name = "Strike - WC 3";
            jobSettingsItems[8].SubItems[0] = "Strike - WC 3";

            jobSetupInfoList[8].Item_Type = 7;
            jobSetupInfoList[8].file_idx = 16;
            jobSetupInfoList[8].dsply_Name = "Strike - WC 4";
            jobSettingsItems[9].SubItems[0] = "Strike - WC 4";

            jobSetupInfoList[9].Item_Type = 9;
            jobSetupInfoList[9].file_idx = 18;
            jobSetupInfoList[9].dsply_Name = "Strike - WFS";
            jobSettingsItems[10].SubItems[0] = "Strike - WFS";
            // A second separator (row 11) follows the group's WFS row. Start - Time at entry 10
            // therefore lands in row 12, two rows ahead of its list index.
            jobSettingsItems[11].SubItems[0] = String.Empty;

            jobSetupInfoList[10].Item_Type = 8;
            jobSetupInfoList[10].file_idx = 20;
            jobSetupInfoList[10].dsply_Name = "Start - Time";
            jobSettingsItems[12].SubItems[0] = "Start - Time";

            jobSetupInfoList[11].Item_Type = 2;
            jobSetupInfoList[11].file_idx = 22;
            jobSetupInfoList[11].dsply_Name = "Start - WP";
            jobSettingsItems[13].SubItems[0] = "Start - WP";

            jobSetupInfoList[12].Item_Type = 3;
            jobSetupInfoList[12].file_idx = 24;
            jobSetupInfoList[12].dsply_Name = "Start - Trim";
            jobSettingsItems[14].SubItems[0] = "Start - Trim";

            jobSetupInfoList[13].Item_Type = 4;
            jobSetupInfoList[13].file_idx = 26;
            jobSetupInfoList[13].dsply_Name = "Start - WC 1";
            jobSettingsItems[15].SubItems[0] = "Start - WC 1";

            jobSetupInfoList[14].Item_Type = 5;
            jobSetupInfoList[14].file_idx = 28;
            jobSetupInfoList[14].dsply_Name = "Start - WC 2";
            jobSettingsItems[16].SubItems[0] = "Start - WC 2";

            jobSetupInfoList[15].Item_Type = 6;
            jobSetupInfoList[15].file_idx = 30;
            jobSetupInfoList[15].dsply_Name = "Start - WC 3";
            jobSettingsItems[17].SubItems[0] = "Start - WC 3";

            jobSetupInfoList[16].Item_Type = 7;
            jobSetupInfoList[16].file_idx = 32;
            jobSetupInfoList[16].dsply_Name = "Start - WC 4";
            jobSettingsItems[18].SubItems[0] = "Start - WC 4";

            jobSetupInfoList[17].Item_Type = 9;
            jobSetupInfoList[17].file_idx = 34;
            jobSetupInfoList[17].dsply_Name = "Start - WFS";
            jobSettingsItems[19].SubItems[0] = "Start - WFS";
            jobSettingsItems[20].SubItems[0] = String.Empty;

            jobSetupInfoList[18].Item_Type = 8;
            jobSetupInfoList[18].file_idx = 36;
            jobSetupInfoList[18].dsply_Name = "UpSlope - Time";
            jobSettingsItems[21].SubItems[0] = "UpSlope - Time";

            jobSetupInfoList[19].Item_Type = 2;
            jobSetupInfoList[19].file_idx = 38;
            jobSetupInfoList[19].dsply_Name = "UpSlope - WP";
            jobSettingsItems[22].SubItems[0] = "UpSlope - WP";

            jobSetupInfoList[20].Item_Type = 3;
            jobSetupInfoList[20].file_idx = 40;
            jobSetupInfoList[20].dsply_Name = "UpSlope - Trim";
            jobSettingsItems[23].SubItems[0] = "UpSlope - Trim";

            jobSetupInfoList[21].Item_Type = 4;
            jobSetupInfoList[21].file_idx = 42;
            jobSetupInfoList[21].dsply_Name = "UpSlope - WC 1";
            jobSettingsItems[24].SubItems[0] = "UpSlope - WC 1";

            jobSetupInfoList[22].Item_Type = 5;
            jobSetupInfoList[22].file_idx = 44;
            jobSetupInfoList[22].dsply_Name = "UpSlope - WC 2";
            jobSettingsItems[25].SubItems[0] = "UpSlope - WC 2";

            jobSetupInfoList[23].Item_Type = 6;
            jobSetupInfoList[23].file_idx = 46;
            jobSetupInfoList[23].dsply_Name = "UpSlope - WC 3";
            jobSettingsItems[26].SubItems[0] = "UpSlope - WC 3";

            jobSetupInfoList[24].Item_Type = 7;
            jobSetupInfoList[24].file_idx = 48;
            jobSetupInfoList[24].dsply_Name = "UpSlope - WC 4";
            jobSettingsItems[27].SubItems[0] = "UpSlope - WC 4";

            jobSetupInfoList[25].Item_Type = 9;
            jobSetupInfoList[25].file_idx = 50;
            jobSetupInfoList[25].dsply_Name = "UpSlope - WFS";
            jobSettingsItems[28].SubItems[0] = "UpSlope - WFS";
            jobSettingsItems[29].SubItems[0] = String.Empty;

            // The Weld group has no Time entry and begins with WP at file_idx 52. Its rows still
            // follow straight on from separator row 29.
            jobSetupInfoList[26].Item_Type = 2;
            jobSetupInfoList[26].file_idx = 52;
            jobSetupInfoList[26].dsply_Name = "Weld - WP";
            jobSettingsItems[30].SubItems[0] = "Weld - WP";

            jobSetupInfoList[27].Item_Type = 3;
            jobSetupInfoList[27].file_idx = 54;
            jobSetupInfoList[27].dsply_Name = "Weld - Trim";
            jobSettingsItems[31].SubItems[0] = "Weld - Trim";

            jobSetupInfoList[28].Item_Type = 4;
            jobSetupInfoList[28].file_idx = 56;
            jobSetupInfoList[28].dsply_Name = "Weld - WC 1";
            jobSettingsItems[32].SubItems[0] = "Weld - WC 1";

            jobSetupInfoList[29].Item_Type = 5;
            jobSetupInfoList[29].file_idx = 58;
            jobSetupInfoList[29].dsply_Name = "Weld - WC 2";
            jobSettingsItems[33].SubItems[0] = "Weld - WC 2";

            jobSetupInfoList[30].Item_Type = 6;
            jobSetupInfoList[30].file_idx = 60;
            jobSetupInfoList[30].dsply_Name = "Weld - WC 3";
            jobSettingsItems[34].SubItems[0] = "Weld - WC 3";

            jobSetupInfoList[31].Item_Type = 7;
            jobSetupInfoList[31].file_idx = 62;
            jobSetupInfoList[31].dsply_Name = "Weld - WC 4";
            jobSettingsItems[35].SubItems[0] = "Weld - WC 4";

            // The display name differs from the other groups, but the entry keeps type code 9, so
            // it gets the same wire feed speed default as every other WFS entry.
            jobSetupInfoList[32].Item_Type = 9;
            jobSetupInfoList[32].file_idx = 64;
            jobSetupInfoList[32].dsply_Name = "Weld - NonSynergic WFS";
            jobSettingsItems[36].SubItems[0] = "Weld - NonSynergic WFS";
            jobSettingsItems[37].SubItems[0] = String.Empty;

            // DownSlope repeats the full Strike pattern. Entry 33 lands in row 38, five separators
            // ahead.
            jobSetupInfoList[33].Item_Type = 8;
            jobSetupInfoList[33].file_idx = 66;
            jobSetupInfoList[33].dsply_Name = "DownSlope - Time";
            jobSettingsItems[38].SubItems[0] = "DownSlope - Time";

            jobSetupInfoList[34].Item_Type = 2;
            jobSetupInfoList[34].file_idx = 68;
            jobSetupInfoList[34].dsply_Name = "DownSlope - WP";
            jobSettingsItems[39].SubItems[0] = "DownSlope - WP";

            jobSetupInfoList[35].Item_Type = 3;
            jobSetupInfoList[35].file_idx = 70;
            jobSetupInfoList[35].dsply_Name = "DownSlope - Trim";
            jobSettingsItems[40].SubItems[0] = "DownSlope - Trim";

            jobSetupInfoList[36].Item_Type = 4;
            jobSetupInfoList[36].file_idx = 72;
            jobSetupInfoList[36].dsply_Name = "DownSlope - WC 1";
            jobSettingsItems[41].SubItems[0] = "DownSlope - WC 1";

            jobSetupInfoList[37].Item_Type = 5;
            jobSetupInfoList[37].file_idx = 74;
            jobSetupInfoList[37].dsply_Name = "DownSlope - WC 2";
            jobSettingsItems[42].SubItems[0] = "DownSlope - WC 2";

            jobSetupInfoList[38].Item_Type = 6;
            jobSetupInfoList[38].file_idx = 76;
            jobSetupInfoList[38].dsply_Name = "DownSlope - WC 3";
            jobSettingsItems[43].SubItems[0] = "DownSlope - WC 3";

            jobSetupInfoList[39].Item_Type = 7;
            jobSetupInfoList[39].file_idx = 78;
            jobSetupInfoList[39].dsply_Name = "DownSlope - WC 4";
            jobSettingsItems[44].SubItems[0] = "DownSlope - WC 4";

            jobSetupInfoList[40].Item_Type = 9;
            jobSetupInfoList[40].file_idx = 80;
            jobSetupInfoList[40].dsply_Name = "DownSlope - WFS";
            jobSettingsItems[45].SubItems[0] = "DownSlope - WFS";
            jobSettingsItems[46].SubItems[0] = String.Empty;


            // Crater also uses the full pattern. The separator at row 46 puts entry 41 in row 47.
            jobSetupInfoList[41].Item_Type = 8;
            jobSetupInfoList[41].file_idx = 82;
            jobSetupInfoList[41].dsply_Name = "Crater - Time";
            jobSettingsItems[47].SubItems[0] = "Crater - Time";

            jobSetupInfoList[42].Item_Type = 2;
            jobSetupInfoList[42].file_idx = 84;
            jobSetupInfoList[42].dsply_Name = "Crater - WP";
            jobSettingsItems[48].SubItems[0] = "Crater - WP";

            jobSetupInfoList[43].Item_Type = 3;
            jobSetupInfoList[43].file_idx = 86;
            jobSetupInfoList[43].dsply_Name = "Crater - Trim";
            jobSettingsItems[49].SubItems[0] = "Crater - Trim";

            jobSetupInfoList[44].Item_Type = 4;
            jobSetupInfoList[44].file_idx = 88;
            jobSetupInfoList[44].dsply_Name = "Crater - WC 1";
            jobSettingsItems[50].SubItems[0] = "Crater - WC 1";

            jobSetupInfoList[45].Item_Type = 5;
            jobSetupInfoList[45].file_idx = 90;
            jobSetupInfoList[45].dsply_Name = "Crater - WC 2";
            jobSettingsItems[51].SubItems[0] = "Crater - WC 2";

            jobSetupInfoList[46].Item_Type = 6;
            jobSetupInfoList[46].file_idx = 92;
            jobSetupInfoList[46].dsply_Name = "Crater - WC 3";
            jobSettingsItems[52].SubItems[0] = "Crater - WC 3";

            jobSetupInfoList[47].Item_Type = 7;
            jobSetupInfoList[47].file_idx = 94;
            jobSetupInfoList[47].dsply_Name = "Crater - WC 4";
            jobSettingsItems[53].SubItems[0] = "Crater - WC 4";

            jobSetupInfoList[48].Item_Type = 9;
            jobSetupInfoList[48].file_idx = 96;
            jobSetupInfoList[48].dsply_Name = "Crater - WFS";
            jobSettingsItems[54].SubItems[0] = "Crater - WFS";
            jobSettingsItems[55].SubItems[0] = String.Empty;


            // Burnback has Time, WP, Trim and WC 1 to WC 4 but no WFS entry, so its group is one
            // entry shorter than Crater.
            jobSetupInfoList[49].Item_Type = 8;
            jobSetupInfoList[49].file_idx = 98;
            jobSetupInfoList[49].dsply_Name = "Burnback - Time";
            jobSettingsItems[56].SubItems[0] = "Burnback - Time";

            jobSetupInfoList[50].Item_Type = 2;
            jobSetupInfoList[50].file_idx = 100;
            jobSetupInfoList[50].dsply_Name = "Burnback - WP";
            jobSettingsItems[57].SubItems[0] = "Burnback - WP";

            jobSetupInfoList[51].Item_Type = 3;
            jobSetupInfoList[51].file_idx = 102;
            jobSetupInfoList[51].dsply_Name = "Burnback - Trim";
            jobSettingsItems[58].SubItems[0] = "Burnback - Trim";

            jobSetupInfoList[52].Item_Type = 4;
            jobSetupInfoList[52].file_idx = 104;
            jobSetupInfoList[52].dsply_Name = "Burnback - WC 1";
            jobSettingsItems[59].SubItems[0] = "Burnback - WC 1";

            jobSetupInfoList[53].Item_Type = 5;
            jobSetupInfoList[53].file_idx = 106;
            jobSetupInfoList[53].dsply_Name = "Burnback - WC 2";
            jobSettingsItems[60].SubItems[0] = "Burnback - WC 2";

            jobSetupInfoList[54].Item_Type = 6;
            jobSetupInfoList[54].file_idx = 108;
            jobSetupInfoList[54].dsply_Name = "Burnback - WC 3";
            jobSettingsItems[61].SubItems[0] = "Burnback - WC 3";

            jobSetupInfoList[55].Item_Type = 7;
            jobSetupInfoList[55].file_idx = 110;
            jobSetupInfoList[55].dsply_Name = "Burnback - WC 4";
            jobSettingsItems[62].SubItems[0] = "Burnback - WC 4";
            // With no WFS row, Burnback's separator comes directly after WC 4, at row 63.
            jobSettingsItems[63].SubItems[0] = String.Empty;


            // Postflow has only a Time entry and is followed at once by separator row 65.
            jobSetupInfoList[56].Item_Type = 8;
            jobSetupInfoList[56].file_idx = 112;
            jobSetupInfoList[56].dsply_Name = "Postflow - Time";
            jobSettingsItems[64].SubItems[0] = "Postflow - Time";
            // This separator puts the ReStrike group in rows 66–73 for entries 57–64.
            jobSettingsItems[65].SubItems[0] = String.Empty;

            jobSetupInfoList[57].Item_Type = 8;
            jobSetupInfoList[57].file_idx = 114;
            jobSetupInfoList[57].dsply_Name = "ReStrike - Time";
            jobSettingsItems[66].SubItems[0] = "ReStrike - Time";

            jobSetupInfoList[58].Item_Type = 2;
            jobSetupInfoList[58].file_idx = 116;
            jobSetupInfoList[58].dsply_Name = "ReStrike - WP";
            jobSettingsItems[67].SubItems[0] = "ReStrike - WP";

            jobSetupInfoList[59].Item_Type = 3;
            jobSetupInfoList[59].file_idx = 118;
            jobSetupInfoList[59].dsply_Name = "ReStrike - Trim";
            jobSettingsItems[68].SubItems[0] = "ReStrike - Trim";

            jobSetupInfoList[60].Item_Type = 4;
            jobSetupInfoList[60].file_idx = 120;
            jobSetupInfoList[60].dsply_Name = "ReStrike - WC 1";
            jobSettingsItems[69].SubItems[0] = "ReStrike - WC 1";

            jobSetupInfoList[61].Item_Type = 5;
            jobSetupInfoList[61].file_idx = 122;
            jobSetupInfoList[61].dsply_Name = "ReStrike - WC 2";
            jobSettingsItems[70].SubItems[0] = "ReStrike - WC 2";

            jobSetupInfoList[62].Item_Type = 6;
            jobSetupInfoList[62].file_idx = 124;
            jobSetupInfoList[62].dsply_Name = "ReStrike - WC 3";
            jobSettingsItems[71].SubItems[0] = "ReStrike - WC 3";

            jobSetupInfoList[63].Item_Type = 7;
            jobSetupInfoList[63].file_idx = 126;
            jobSetupInfoList[63].dsply_Name = "ReStrike - WC 4";
            jobSettingsItems[72].SubItems[0] = "ReStrike - WC 4";

            // ReStrike - WFS at entry 64 gets file_idx 128, the last two-step value before Job
            // Name.
            jobSetupInfoList[64].Item_Type = 9;
            jobSetupInfoList[64].file_idx = 128;
            jobSetupInfoList[64].dsply_Name = "ReStrike - WFS";
            jobSettingsItems[73].SubItems[0] = "ReStrike - WFS";
            jobSettingsItems[74].SubItems[0] = String.Empty;


            // Job Name gets a setup-info entry but no jobSettingsItems row, so it never appears in
            // the settings list. The next file_idx jumps from 130 to 146, so from here file_idx no
            // longer equals twice the list index.
            jobSetupInfoList[65].Item_Type = 10;
            jobSetupInfoList[65].file_idx = 130;
            jobSetupInfoList[65].dsply_Name = "Job Name";
            
            // Entry 66 goes to row 75. That is its index plus the 10 separators already written,
            // minus one for Job Name, which has no row. The row label and dsply_Name are separate
            // strings and differ here.
            jobSetupInfoList[66].Item_Type = 15;
            jobSetupInfoList[66].file_idx = 146;
            jobSetupInfoList[66].dsply_Name = "Profile Number";
            jobSettingsItems[75].SubItems[0] = "Profile No";

            jobSetupInfoList[67].Item_Type = 11;
            jobSetupInfoList[67].file_idx = 148;
            jobSetupInfoList[67].dsply_Name = "WP Units";
            jobSettingsItems[76].SubItems[0] = "WP Units";
            
            // The two Units entries advance file_idx by one each (148, 149), and UI Mode follows
            // at 150.
            jobSetupInfoList[68].Item_Type = 11;
            jobSetupInfoList[68].file_idx = 149;
            jobSetupInfoList[68].dsply_Name = "Trim Units";
            jobSettingsItems[77].SubItems[0] = "Trim Units";
            

            // UI Mode shares type code 10 with Job Name but, unlike Job Name, gets a row (78).
            jobSetupInfoList[69].Item_Type = 10;
            jobSetupInfoList[69].file_idx = 150;
            jobSetupInfoList[69].dsply_Name = "UI Mode";
            jobSettingsItems[78].SubItems[0] = "UI Mode";
            // Row 79 is the last separator, placed before the Freq, phase and balance rows.
            jobSettingsItems[79].SubItems[0] = String.Empty;


            // Freq sits at file_idx 156, after the balance positions 151–155, even though the
            // balance entries are listed later.
            jobSetupInfoList[70].Item_Type = 12;
            jobSetupInfoList[70].file_idx = 156;
            jobSetupInfoList[70].dsply_Name = "Freq";
            jobSettingsItems[80].SubItems[0] = "Freq";


            // Phase entries cover Arc2 to Arc5 only and step file_idx by two, from 158 to 164. All
            // four share type code 13.
            jobSetupInfoList[71].Item_Type = 13;
            jobSetupInfoList[71].file_idx = 158;
            jobSetupInfoList[71].dsply_Name = "Arc2 Phase";
            jobSettingsItems[81].SubItems[0] = "Arc2 Phase";
            
            jobSetupInfoList[72].Item_Type = 13;
            jobSetupInfoList[72].file_idx = 160;
            jobSetupInfoList[72].dsply_Name = "Arc3 Phase";
            jobSettingsItems[82].SubItems[0] = "Arc3 Phase";
           
            jobSetupInfoList[73].Item_Type = 13;
            jobSetupInfoList[73].file_idx = 162;
            jobSetupInfoList[73].dsply_Name = "Arc4 Phase";
            jobSettingsItems[83].SubItems[0] = "Arc4 Phase";
            
            jobSetupInfoList[74].Item_Type = 13;
            jobSetupInfoList[74].file_idx = 164;
            jobSetupInfoList[74].dsply_Name = "Arc5 Phase";
            jobSettingsItems[84].SubItems[0] = "Arc5 Phase";
            

            
            // The balance entries cover Arc1 to Arc5 with single-step file_idx values 151–155.
            // List order is therefore not file_idx order, and code walking jobSetupInfoList cannot
            // assume ascending file_idx.
            jobSetupInfoList[75].Item_Type = 14;
            jobSetupInfoList[75].file_idx = 151;
            jobSetupInfoList[75].dsply_Name = "Arc1 Balance";
            jobSettingsItems[85].SubItems[0] = "Arc1 Balance";

            jobSetupInfoList[76].Item_Type = 14;
            jobSetupInfoList[76].file_idx = 152;
            jobSetupInfoList[76].dsply_Name = "Arc2 Balance";
            jobSettingsItems[86].SubItems[0] = "Arc2 Balance";

            jobSetupInfoList[77].Item_Type = 14;
            jobSetupInfoList[77].file_idx = 153;
            jobSetupInfoList[77].dsply_Name = "Arc3 Balance";
            jobSettingsItems[87].SubItems[0] = "Arc3 Balance";
         
            jobSetupInfoList[78].Item_Type = 14;
            jobSetupInfoList[78].file_idx = 154;
            jobSetupInfoList[78].dsply_Name = "Arc4 Balance";
            jobSettingsItems[88].SubItems[0] = "Arc4 Balance";
            
            jobSetupInfoList[79].Item_Type = 14;
            jobSetupInfoList[79].file_idx = 155;
            jobSetupInfoList[79].dsply_Name = "Arc5 Balance";
            // Row 89 is the highest row written, which matches the 90 rows that
            // CreateJobSettingsItemsList constructs.
            jobSettingsItems[89].SubItems[0] = "Arc5 Balance";
        }

        /// <summary>
        /// Replaces every jobSettingsItems row with a fresh object and clears its text, wiping any
        /// labels written earlier. CreateJobSetupInfoList must therefore be called after this
        /// method, not before.
        /// </summary>
        public void CreateJobSettingsItemsList()
        {
            // The 90-row bound matches rows 0–89 used by CreateJobSetupInfoList. The array must
            // hold at least that many slots.
            for (int inidx = 0; inidx < 90; inidx++)
            {
                jobSettingsItems[inidx] = new JobSettingsItems(4);
                // Only sub-items 0–2 are set to empty here. Column 0 is later overwritten with a
                // label or left blank as a separator.
                for(int j = 0; j < 3; j++)
                {
                    jobSettingsItems[inidx].SubItems[j] = String.Empty;
                }
            }
        }

        /// <summary>
        /// Constructs 4000 trace rows, each with four sub-items. Every column is blank except
        /// column 0, which holds the row's one-based number.
        /// </summary>
        public void CreateTraceItemsList()
        {
            for (int idx = 0; idx < 4000; idx++)
            {
                // Each slot gets a new object, so any trace text stored earlier is discarded, not
                // just cleared.
                traceRecordItems[idx] = new TraceRecordItems(4);
                for (int i = 0; i < 4; i++)
                {
                    traceRecordItems[idx].SubItems[i] = String.Empty;
                }
                // Numbering is one-based: slot 0 shows "1" and slot 3999 shows "4000".
                traceRecordItems[idx].SubItems[0] = (idx + 1).ToString();
            }
        }

        /// <summary>
        /// Resets the text of 1000 job rows without constructing them. Every JobItems slot must
        /// already hold an object with at least nine sub-items, or the writes fail.
        /// </summary>
        public void InitializeJobItemsList()
        {
            for (int idx = 0; idx < 1000; idx++)
            {
                // Column 0 gets the " -" placeholder instead of an empty string, so a reset row
                // still shows a mark in its first column. Columns 1–8 are emptied.
                JobItems[idx].SubItems[0] = " -";
                JobItems[idx].SubItems[1] = String.Empty;
                JobItems[idx].SubItems[2] = String.Empty;
                JobItems[idx].SubItems[3] = String.Empty;
                JobItems[idx].SubItems[4] = String.Empty;
                JobItems[idx].SubItems[5] = String.Empty;
                JobItems[idx].SubItems[6] = String.Empty;
                JobItems[idx].SubItems[7] = String.Empty;
                JobItems[idx].SubItems[8] = String.Empty;
            }
        }

        /// <summary>
        /// in_item takes the Item_Type codes assigned in CreateJobSetupInfoList. The result is
        /// written to modeDefaultValue as text; nothing is returned. The limit fields it reads must
        /// already hold the current mode's ranges, because each case is taken from them at call
        /// time.
        /// </summary>
        public void GetDefaultsForNewJob(int in_item)
        {
            // Codes with no case here (1, 10–15) fall through the switch and leave
            // modeDefaultValue unchanged from its previous value.
            switch(in_item)
            {
                case 2:
                    // WP defaults to the lower limit of the mode's work point range.
                    modeDefaultValue = modeWorkpointLow.ToString();
                    break;

                case 3:
                    // Trim takes 100 only when the range is exactly 50 to 150. Otherwise it takes
                    // the lower limit: low 50 and high 150 give "100", while low 75 and high 150
                    // give "75".
                    modeDefaultValue = (modeTrimHi == 150 && modeTrimLow == 50) ? "100" : modeTrimLow.ToString();
                    break;

                case 4:
                    // Each wave controller defaults to "0" only when its range is exactly -100 to
                    // 100. Otherwise it takes the lower limit, so low -50 and high 100 give "-50".
                    // Cases 5–7 apply the same rule to controllers 2–4.
                    modeDefaultValue = (modeWaveController1Hi == 100 && modeWaveController1Low == -100) ? "0" : modeWaveController1Low.ToString();
                    break;

                case 5:
                    modeDefaultValue = (modeWaveController2Hi == 100 && modeWaveController2Low == -100) ? "0" : modeWaveController2Low.ToString();
                    break;

                case 6:
                    modeDefaultValue = (modeWaveController3Hi == 100 && modeWaveController3Low == -100) ? "0" : modeWaveController3Low.ToString();
                    break;

                case 7:
                    modeDefaultValue = (modeWaveController4Hi == 100 && modeWaveController4Low == -100) ? "0" : modeWaveController4Low.ToString();
                    break;

                // Time entries (code 8) leave modeDefaultValue unchanged, so the caller sees
                // whatever an earlier call stored.
                case 8:
                    break;

                case 9:
                    // WFS entries take the wire drive's lower feed speed limit, not a mode field,
                    // so they can differ from the mode-based cases above.
                    modeDefaultValue = wireDriveSetWireFeedSpeedLowLimit.ToString();
                    break;
            }

        }
    }
}
