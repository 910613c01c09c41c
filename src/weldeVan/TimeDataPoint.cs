/*
 * Pairs a DateTime with a float value as one mutable struct.
 */
using System;
using System.Windows.Forms;
using ScottPlot;

namespace DALMETRA.weldeVan
{
    public struct TimeDataPoint
    {
        public DateTime Time;
        public float Value;
    }
}
