/*
 * Callback signature receiving a sender object and a log message string.
 */
using System;

namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public delegate void TIBConnectionBrokerLogEvent(Object Sender, String LogMessage);
};
