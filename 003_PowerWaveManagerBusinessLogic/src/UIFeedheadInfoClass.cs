/*
 * Works out which group a user-interface object is in and which feed heads are linked to it,
 * reading group-assignment bitmasks from the equipment inside the constructor. The UI object's
 * mask sets Group from its lowest set bit among bits 0 to 3. The constructor then examines each
 * object in the object list whose class is PCU, CVMP or CVMPD and whose mask shares one of those
 * bits with the UI mask. That mask sets the feed head numbers and labels, and objects are handled
 * in list order, so later ones can overwrite earlier results.
 */
using System;
using GARSAREX;
using GARSAREX.ArcLink;

using PowerWaveManager.BusinessLogic.GARSAREXHelpers;


namespace PowerWaveManager.BusinessLogic
{
    public class UIFeedheadInfoClass
    {
        public UIFeedheadInfoClass(int uiobj, bool dual)
        {
            this.IsDual = dual;
            this.NumFeedHeads = dual ? 2 : 1;
            // These -1 values and Minus strings remain when the UI mask has no group bit or no
            // object matches.
            this.Group = -1;
            this.FeedHeadIdentifier1 = -1;
            this.FeedHeadIdentifier2 = -1;
            this.GRPID = "Minus";
            this.FHID1 = "MinusOne";
            this.FHID2 = "MinusTwo";

            int group = ReadGeneral.GetGroupAssignment(uiobj);

            int[] objList = ReadHelpers.GetObjectList();

            // Only the lowest set bit counts: a mask of 6 (bits 1 and 2) gives Group 2 and GRPID
            // "2"; a mask with none of bits 0 to 3 gives Group -1.
            if (Convert.ToBoolean(group & 1))
            {
                this.Group = 1;
                this.GRPID = "1";
            }
            else if (Convert.ToBoolean((group & 2) >> 1))
            {
                this.Group = 2;
                this.GRPID = "2";
            }
            else if (Convert.ToBoolean((group & 4) >> 2))
            {
                this.Group = 3;
                this.GRPID = "3";
            }
            else if (Convert.ToBoolean((group & 8) >> 3))
            {
                this.Group = 4;
                this.GRPID = "4";
            }
            else
            {
                this.Group = -1;
                this.GRPID = "Minus";
            }

            for (int i = 0; i < objList.Length; i++)
            {
                // Object ids are taken from the contents of the object list.
                ObjectClass cc = (ObjectClass)ReadGeneral.GetClassId(objList[i]);
                if (cc != ObjectClass.PCU && cc != ObjectClass.CVMP && cc != ObjectClass.CVMPD) continue;

                int grpassignment = ReadGeneral.GetGroupAssignment(objList[i]);

                // The AND with 15 limits matching to the four group bits; if the UI mask has none
                // of them, no object matches and every feed head field keeps its default.
                if ((grpassignment & group & 15) != 0)
                {
                    int feedheadId = 0;

                    if (this.NumFeedHeads > 1)
                    {
                        // In a dual setup a CVMP yields feedheadId 3, meaning both heads; other
                        // classes get their number from the lowest group bit of their own mask,
                        // read against the UI's Group.
                        if (cc == ObjectClass.CVMP)
                        {
                            // SCB-DUAL Configuration
                            feedheadId = 3;
                        }
                        else
                        {
                            // Example: with UI Group 2, an object with mask 2 becomes head 1 and
                            // one with mask 4 becomes head 2. With UI Group 3 or 4, an object
                            // whose lowest bit is bit 1 leaves feedheadId at 0.
                            if (Convert.ToBoolean(grpassignment & 1))
                            {
                                feedheadId = 1;
                            }
                            else if (Convert.ToBoolean((grpassignment & 2) >> 1))
                            {
                                // Assigned in grp 2
                                if (this.Group == 1)
                                {
                                    feedheadId = 2;
                                }
                                else if (this.Group == 2)
                                {
                                    feedheadId = 1;
                                }
                            }
                            else if (Convert.ToBoolean((grpassignment & 4) >> 2))
                            {
                                // Assigned in grp 3
                                if (this.Group == 2)
                                {
                                    feedheadId = 2;
                                }
                                else if (this.Group == 3)
                                {
                                    feedheadId = 1;
                                }
                            }
                            else if (Convert.ToBoolean((grpassignment & 8) >> 3))
                            {
                                // Assigned in grp 4
                                feedheadId = 2;
                            }
                            else
                            {
                                feedheadId = -1;
                            }
                        }

                        // Cases 1 and 2 set only their own head, so two objects can fill both. Any
                        // other value, including the 0 left by an unmatched pairing, resets both
                        // heads to -1 and the Minus strings, undoing earlier matches.
                        switch (feedheadId)
                        {
                            case 1:
                                this.FeedHeadIdentifier1 = feedheadId;
                                this.FHID1 = "One";
                                break;
                            case 2:
                                this.FeedHeadIdentifier2 = feedheadId;
                                this.FHID2 = "Two";
                                break;
                            case 3:
                                this.FeedHeadIdentifier1 = 1;
                                this.FeedHeadIdentifier2 = 2;
                                this.FHID1 = "One";
                                this.FHID2 = "Two";
                                break;
                            default:
                                this.FeedHeadIdentifier1 = -1;
                                this.FeedHeadIdentifier2 = -1;
                                this.FHID1 = "MinusOne";
                                this.FHID2 = "MinusTwo";
                                break;
                        }

                        continue;

                    }
                    else
                    {
                        // Single Configuration
                        feedheadId = this.Group;
                        // With one feed head the identifier is the group number itself, for
                        // example 3 for Group 3, while FHID1 is still "One".
                        this.FeedHeadIdentifier1 = feedheadId;
                        this.FHID1 = "One";
                    }



                }
            }
        }

        public bool IsDual { get; set; }
        public int NumFeedHeads { get; set; }
        public int Group { get; set; }
        public int FeedHeadIdentifier1 { get; set; }
        public int FeedHeadIdentifier2 { get; set; }
        public string GRPID { get; set; }
        public string FHID1 { get; set; }
        public string FHID2 { get; set; }
    }
}
