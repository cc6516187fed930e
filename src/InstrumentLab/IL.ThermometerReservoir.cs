/*
 * Collection editor for SpectrumBarColorGroups and its SpectrumBarColorGroup items, taking all
 * behaviour from VCLCustomCollectionEditor.
 */
using System;
using System.Drawing.Design;

using Vcl;
using Vcl.Native;

using Ixvotix.SignalLab;





namespace Ixvotix.InstrumentLab
{
    internal class SpectrumBarColorGroupsCollectionEditor : VCLCustomCollectionEditor<SpectrumBarColorGroups, SpectrumBarColorGroup>
    {
         public SpectrumBarColorGroupsCollectionEditor ( Type type ) : base (type) { }
    }
}
