/*
 * Round-trips settings through the configuration dialog, the login form, the current user's
 * registry Run key and XML serialization, then checks what comes back. Two tests write to the
 * shared Settings.Default instance and one writes to the registry, so test parallelization is
 * turned off for the assembly to keep them from overwriting each other's values mid-test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using Microsoft.Win32;
using TaskPoolTray.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TaskPoolTray.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Builds a filter named "filter " plus the id, with DateTime.MinValue as its third
        /// argument; callers vary only the three color fields.
        /// </summary>
        private static Filter NewFilter(string id, string poolColor, string textColor, string backColor)
        {
            return new Filter(id, "filter " + id, DateTime.MinValue) { poolColor = poolColor, iconTextColor = textColor, iconBackgroundColor = backColor };
        }

        [Fact]
        public void SettingsDialogSavesWhatItLoaded()
        {
            Settings settings = Settings.Default;
            // 7 * 60 * 1000 is 420000, the value asserted after the round trip.
            settings.commentsThreadPeriod = 7 * 60 * 1000;
            // A period of 1 is expected to come back as 210000 after LoadConfig and SaveConfig,
            // not unchanged.
            settings.filtersThreadPeriod = 1;
            settings.popUpShowTime = 700;
            settings.listing = Settings.listingLong;
            settings.securityProtocol = SecurityProtocolType.Tls11;
            settings.startOnStartup = true;
            settings.filters = new FiltersCollection();
            settings.filters.Items.Add("1", NewFilter("1", "Red", FilterIcon.poolColorName, FilterIcon.defaultColorName));
            settings.filters.Items.Add("2", NewFilter("2", "Red", "", "Olive"));
            // Filters 3 and 4 start with no colors; only 3 goes into allFilters below, so 4 shows
            // what happens to a filter the dialog is never given.
            settings.filters.Items.Add("3", NewFilter("3", "", "", ""));
            settings.filters.Items.Add("4", NewFilter("4", "", "", ""));
            Dictionary<string, Filter> allFilters = new Dictionary<string, Filter>();
            foreach (string id in new[] { "1", "2", "3" })
            {
                allFilters.Add(id, settings.filters.Items[id]);
            }
            FiltersCollection selectedFilters = new FiltersCollection();
            // Filter 9 is selected but absent from allFilters and is expected to be dropped on
            // save, leaving only "1", which must also end up marked selected in settings.
            selectedFilters.Items.Add("1", NewFilter("1", "", "", ""));
            selectedFilters.Items.Add("9", NewFilter("9", "", "", ""));

            using (ConfigurationDialog dialog = new ConfigurationDialog())
            {
                dialog.LoadConfig(settings, allFilters, selectedFilters);
                dialog.SaveConfig(settings, allFilters, selectedFilters);
            }

            Assert.Equal(420000, settings.commentsThreadPeriod);
            Assert.Equal(210000, settings.filtersThreadPeriod);
            Assert.Equal(700, settings.popUpShowTime);
            Assert.Equal(Settings.listingLong, settings.listing);
            Assert.Equal(SecurityProtocolType.Tls11, settings.securityProtocol);
            Assert.True(settings.startOnStartup);
            Assert.Equal(new[] { "1" }, selectedFilters.Items.Keys);
            Assert.True(settings.filters.Items["1"].selected);
            Assert.Equal(FilterIcon.poolColorName, settings.filters.Items["1"].iconTextColor);
            Assert.Equal(FilterIcon.defaultColorName, settings.filters.Items["1"].iconBackgroundColor);
            // Empty text colors come back filled in: filter 2, which has a pool color, gets
            // poolColorName, while filter 3, which has none, gets defaultColorName; filter 4,
            // outside allFilters, stays empty.
            Assert.Equal(FilterIcon.poolColorName, settings.filters.Items["2"].iconTextColor);
            Assert.Equal("Olive", settings.filters.Items["2"].iconBackgroundColor);
            Assert.Equal(FilterIcon.defaultColorName, settings.filters.Items["3"].iconTextColor);
            Assert.Equal("", settings.filters.Items["4"].iconTextColor);
        }

        [Fact]
        public void StartOnStartupWritesAndRemovesTheRunValue()
        {
            const string runKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
            // Writes the TaskPoolTray value under the Run key; OpenSubKey then opens the key
            // read-only for the check.
            TaskpoolApplicationContext.ApplyStartOnStartup(true);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(runKey))
            {
                Assert.False(string.IsNullOrEmpty((string)key.GetValue("TaskPoolTray")));
            }
            // Turning the option off must delete the value rather than blank it, since GetValue
            // returns null only for a missing value.
            TaskpoolApplicationContext.ApplyStartOnStartup(false);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(runKey))
            {
                Assert.Null(key.GetValue("TaskPoolTray"));
            }
        }

        [Fact]
        public void LoginIsSavedEncodedAndReadBack()
        {
            Settings settings = Settings.Default;
            settings.login = "alice";
            // A non-ASCII password with isPasswordEncoded false is the plain-text starting case;
            // one save must mark it encoded and change the stored string.
            settings.password = "pässword";
            settings.isPasswordEncoded = false;
            settings.taskpoolUrl = "http://localhost/";

            using (LoginForm form = new LoginForm())
            {
                form.LoadConfig(settings);
                form.SaveConfig(settings);
            }
            Assert.True(settings.isPasswordEncoded);
            Assert.NotEqual("pässword", settings.password);
            string encoded = settings.password;

            // A second load and save of the already encoded password must leave the stored string
            // unchanged, so repeated saves do not keep transforming it.
            using (LoginForm form = new LoginForm())
            {
                form.LoadConfig(settings);
                form.SaveConfig(settings);
            }
            Assert.Equal(encoded, settings.password);
            Assert.Equal("alice", settings.login);
            Assert.Equal("http://localhost/", settings.taskpoolUrl);
        }

        [Fact]
        public void FiltersCollectionIsWrittenAndReadBack()
        {
            FiltersCollection filters = new FiltersCollection();
            filters.Items.Add("1", NewFilter("1", "Red", FilterIcon.poolColorName, "Olive"));
            filters.Items.Add("2", NewFilter("2", "", "", ""));
            filters.Items["2"].selected = true;
            // The same serializer writes the collection to a string and reads it back; the checks
            // cover key order, colors and the selected flag.
            XmlSerializer serializer = new XmlSerializer(typeof(FiltersCollection));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, filters);

            FiltersCollection read = (FiltersCollection)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Equal(new[] { "1", "2" }, read.Items.Keys);
            Assert.Equal("Red", read.Items["1"].poolColor);
            Assert.Equal(FilterIcon.poolColorName, read.Items["1"].iconTextColor);
            Assert.Equal("Olive", read.Items["1"].iconBackgroundColor);
            Assert.True(read.Items["2"].selected);
        }
    }
}
