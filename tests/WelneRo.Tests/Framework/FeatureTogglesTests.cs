/*
 * Tests the feature toggle service against a hand-built remote config storage, and tests the
 * parameters builder's duplicate check. Storage answers GetBoolValue from a set of keys and
 * exposes Activated through a Subject that the test fires, so the test controls both the values
 * and the moment of activation.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Subjects;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.RemoteConfig;
using Xunit;

namespace WelneRo.Tests.Framework
{
    public class FeatureTogglesTests
    {
        private sealed class Storage : IRemoteConfigReadOnlyStorage
        {
            /// <summary>
            /// The test pushes on this subject to signal that new remote values were activated.
            /// </summary>
            public readonly Subject<Unit> ActivatedSubject = new Subject<Unit>();
            public readonly HashSet<string> EnabledKeys = new HashSet<string>();

            public IObservable<Unit> Activated => ActivatedSubject;
            public bool GetBoolValue(string key) => EnabledKeys.Contains(key);
            public string GetStringValue(string key) => null;
            public string GetDefaultStringValue(string key) => null;
            public string GetOptionalStringValue(string key) => null;
        }

        [Fact]
        public void CurbsideArrivalReadsTheGenericArrivalKeyAndActivationIsAnnounced()
        {
            var storage = new Storage();
            // Only the generic arrival key is set. The curbside toggle reading true and the
            // pickup-window toggle reading false therefore show that the first reads this key and
            // the second does not.
            storage.EnabledKeys.Add("feature_toggle_user_arrival_notification_enabled");
            using var service = new FeatureTogglesService(storage);
            var changes = 0;
            // Counts emissions, so one activation must produce exactly one ConfigurationChanged.
            service.ConfigurationChanged.Subscribe(_ => changes++);

            storage.ActivatedSubject.OnNext(Unit.Default);

            Assert.True(service.IsCurbsideUserArrivalNotificationEnabled());
            Assert.False(service.IsPickupWindowUserArrivalNotificationEnabled());
            Assert.Equal(1, changes);
        }

        [Fact]
        public void AGroupOfDefaultsCannotBeAddedTwice()
        {
            var toggles = new RemoteConfigFeatureTogglesGroupParameters(true, true, true, true, true, true, true, true);
            var builder = new RemoteConfigParametersBuilder().AddGroupParameters(toggles);

            // Adding the same group a second time must throw ArgumentException rather than
            // silently overwrite the defaults.
            Assert.Throws<ArgumentException>(() => builder.AddGroupParameters(toggles));
        }
    }
}
