/*
 * Handler signature receiving event text and a TDateTime named EventTime.
 */
using System;
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public delegate void TSQLEvent(String EventText, Elrevia.Delphi.TDateTime EventTime);
};
