/*
 * Design-time collection editor for a LedStates collection of LedState items, built on
 * VCLCustomCollectionEditor.
 */
using System;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Vcl;
using Vcl.Native;

namespace Ixvotix.InstrumentLab
{
    class LedStatesCollectionEditor : VCLCustomCollectionEditor<LedStates, LedState>
    {
		public LedStatesCollectionEditor(Type type) : base( type )
        {
        }
    }
}
