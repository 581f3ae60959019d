// Stand-in for the Marketing Cloud Android SDK's RegistrationManager: the device's registration, whose tags and attributes an editor changes on Commit.
using System;
using System.Collections.Generic;

namespace Com.Salesforce.Marketingcloud
{
    /// <summary>
    /// The device's registration with the Marketing Cloud.
    /// </summary>
    public class RegistrationManager : Java.Lang.Object
    {
        internal ISet<string> Tags { get; } = new SortedSet<string>();

        internal IDictionary<string, string> Attributes { get; } = new SortedDictionary<string, string>();

        /// <summary>
        /// Starts a change of the registration.
        /// </summary>
        public Editor Edit() => new Editor(this);

        /// <summary>
        /// Collects changes of the registration until they are committed.
        /// </summary>
        public class Editor : Java.Lang.Object
        {
            private readonly RegistrationManager _registration;
            private readonly List<Action> _changes = new List<Action>();

            internal Editor(RegistrationManager registration)
            {
                _registration = registration;
            }

            /// <summary>
            /// Adds a tag.
            /// </summary>
            public Editor AddTag(string tag)
            {
                _changes.Add(() => _registration.Tags.Add(tag));
                return this;
            }

            /// <summary>
            /// Sets an attribute.
            /// </summary>
            public Editor SetAttribute(string key, string value)
            {
                _changes.Add(() => _registration.Attributes[key] = value);
                return this;
            }

            /// <summary>
            /// Applies the changes to the registration.
            /// </summary>
            public void Commit()
            {
                lock (_registration)
                {
                    _changes.ForEach(change => change());
                }
            }
        }
    }
}
