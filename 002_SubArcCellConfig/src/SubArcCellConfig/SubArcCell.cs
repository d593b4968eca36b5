using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.ArcLink.Attributes;
using GARSAREX.ArcLink.Actions;
using GARSAREX.ArcLink.DataTypes;
using GarroRix;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SubArcCellConfig
{
    /*-------------------------------------------------------------------------
     * SubArcCell class
     *-------------------------------------------------------------------------
     * 
     * This class will hold information about an entire subarc cell (with a
     * a collection of SubArcItems)
     * 
     *-------------------------------------------------------------------------*/
    public class SubArcCell
    {
        public SubArcItem systemInterface;
        public SubArcItem leadArc;
        /// <summary>
        /// Created in the constructor, so a new cell always has a non-null list. An empty list
        /// means no trail arcs have been added.
        /// </summary>
        public List<SubArcItem> trailArcs;
        public Boolean oldSystem;

        public SubArcCell()
        {
            trailArcs = new List<SubArcItem>();
        }
    }
}
