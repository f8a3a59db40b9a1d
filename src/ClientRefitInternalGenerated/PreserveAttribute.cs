/*
 * Declares an internal marker attribute for types and members, but not parameters, return values
 * or assemblies; it has no logic of its own, so any effect comes only from code that reads its two
 * flags.
 */
using Evvitor.Service.Operations;
using Evvitor.Service.Operations.Models;
using Evvitor.Service.Operations.Models.Options;
using Evvitor.Service.Operations.Models.Security;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.Enums;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System;
using System.Buffers;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Runtime.CompilerServices;
#pragma warning disable

namespace Evvitor.Service.Operations.ClientRefitInternalGenerated
{
    [ExcludeFromCodeCoverage]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Delegate)]
    internal sealed class PreserveAttribute : System.Attribute
    {
        /// <summary>
        /// Set as a named argument, e.g. [Preserve(AllMembers = true)]; if omitted it stays false.
        /// </summary>
        public bool AllMembers;
        /// <summary>
        /// Also false unless named in the usage, and independent of AllMembers.
        /// </summary>
        public bool Conditional;
    }
}

#pragma warning restore
