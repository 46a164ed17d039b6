/*
 * Checks a plug-in's three stores: named document data, runtime data and named global data. A
 * plug-in with a fixed Guid saves entries, reads them back, queries names with and without a
 * filter and deletes them. A second Open then shows that document entries are gone while global
 * entries remain.
 */
using System;
using IxmeNia.STC.Plugins;
using IxmeNia.Util;
using Xunit;
using static IxmeNia.Tests.SDK.Model;

namespace IxmeNia.Tests.SDK
{
    public class PluginDataTests
    {
        class NotesPlugin : Plugin
        {
            /// <summary>
            /// Fixed, so the same plug-in identity is used across both Open calls.
            /// </summary>
            public override Guid Guid { get { return new Guid("5b0d3c9e-7a41-4f7e-9a55-0c2f1d8e6b11"); } }
        }

        [Fact]
        public void Plugin_KeepsDocumentGlobalAndRuntimeData()
        {
            Open();
            var plugin = new NotesPlugin();
            Assert.True(plugin.SaveDocumentData("col-A", new DObject { { "height", 3000.0 } }));
            plugin.SaveDocumentData("beam-B", new DObject { { "height", 500.0 } });
            plugin.SaveRuntimeData(new DObject { { "step", 2 } });
            plugin.SaveGlobalData("defaults", new DObject { { "profile", H } });
            Assert.Equal(3000.0, plugin.GetDocumentData("col-A").GetDouble("height"));
            Assert.Equal(2, plugin.GetRuntimeData().GetInt("step"));
            // The runtime data is listed among the document names as "$RUNTIME", after the named
            // entries in the order they were saved.
            Assert.Equal(new[] { "col-A", "beam-B", "$RUNTIME" }, plugin.QueryDocumentDataNames());
            Assert.Equal(new[] { "col-A" }, plugin.QueryDocumentDataNames(n => n.StartsWith("col")));
            Assert.True(plugin.DeleteDocumentData("col-A"));
            Assert.Null(plugin.GetDocumentData("col-A"));

            // Global data outlives the document; document data does not.
            Open();
            Assert.Empty(plugin.QueryDocumentDataNames());
            Assert.Equal(H, plugin.GetGlobalData("defaults").GetString("profile"));
            // The filter keeps names for which the predicate holds; "defaults" passes n !=
            // "other".
            Assert.Equal(new[] { "defaults" }, plugin.QueryGlobalDataNames(n => n != "other"));
            Assert.True(plugin.DeleteGlobalData("defaults"));
            Assert.Empty(plugin.QueryGlobalDataNames());
        }
    }
}
