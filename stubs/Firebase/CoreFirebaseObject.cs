// Stand-in for the maker's Firebase REST client: objects mapped onto nodes of the Firebase JSON tree.
using System;
using System.Collections.Generic;
using System.Linq;
using Firebase.Tools;

namespace Firebase
{
    /// <summary>
    /// One node of the JSON tree at a path. Its children (made by SetupChildren through CreateChildObject, or one per
    /// key for the dictionaries) mirror the node's JSON. A dummy object is a patch under construction: it holds only
    /// what was set on it through SetDummyValue / AddDummyValue.
    /// </summary>
    public abstract class CoreFirebaseObject : VersionTracker
    {
        public enum UpdateTypes
        {
            Complete,
            set_value
        }

        internal readonly string Path;
        internal readonly string Name;
        internal readonly bool IsDummy;
        internal CoreFirebaseObject Parent;
        /// <summary>Children by key. In a dummy, an entry may be another tree's object pasted in.</summary>
        internal readonly Dictionary<string, CoreFirebaseObject> Nodes = new Dictionary<string, CoreFirebaseObject>();
        /// <summary>A value was set on this node itself through SetDummyValue (null included).</summary>
        internal bool DummySet;
        private bool mChanged;
        private bool mFrozen;

        // Listener state, kept by RESTWrapper.
        internal bool Listening;
        internal bool ListenerFailing;
        internal DateTime PollSentAt;
        internal bool PollInFlight;
        internal string LastPolledText;
        internal int LastPolledSerial;

        protected CoreFirebaseObject(bool isDummyObject, string pathWithName, string objectName)
        {
            IsDummy = isDummyObject;
            Path = pathWithName;
            Name = objectName;
        }

        /// <summary>In a patch, this node is replaced whole instead of merged key by key.</summary>
        public bool IsOkToOverrideInPatch { get; set; }

        /// <summary>A frozen object (or one under a frozen parent) ignores all further data.</summary>
        public bool IsFrozen
        {
            get { return mFrozen || (Parent != null && Parent.IsFrozen); }
        }

        public void FreezeObject()
        {
            mFrozen = true;
        }

        public virtual void SetupChildren()
        {
        }

        /// <summary>Raised after this node's data (or a child's) changed.</summary>
        public virtual void OnNewDataForGameplay()
        {
        }

        /// <summary>Raised when polling this listened node fails (once per run of failures).</summary>
        public virtual void OnListenerError(NetworkError error)
        {
        }

        public static T CreateRootObject<T>(string path, string objectName) where T : CoreFirebaseObject
        {
            return Create<T>(false, path, objectName, null);
        }

        public static T CreateDummyObject<T>() where T : CoreFirebaseObject
        {
            return Create<T>(true, "", "", null);
        }

        /// <summary>Creates the child for key under this node's path and registers it as that key's child.</summary>
        protected T CreateChildObject<T>(string key) where T : CoreFirebaseObject
        {
            var child = Create<T>(IsDummy, RESTWrapper.CombinePath(Path, key), key, this);
            Nodes[key] = child;
            return child;
        }

        private static T Create<T>(bool isDummy, string path, string name, CoreFirebaseObject parent) where T : CoreFirebaseObject
        {
            var obj = (T)Activator.CreateInstance(typeof(T), isDummy, path, name);
            obj.Parent = parent;
            obj.SetupChildren();
            return obj;
        }

        /// <summary>
        /// Maps data (parsed JSON: the node's whole value) onto this node and its children. Every node whose data
        /// changed, and every parent of this node, gets its Version raised and (when raiseNewDataEvents) its
        /// OnNewDataForGameplay called, children before parents.
        /// </summary>
        public void UpdateLocalData(object data, UpdateTypes updateType, bool raiseNewDataEvents)
        {
            if (IsFrozen)
            {
                return;
            }
            _InternalUpdateLocalData(data, updateType);
            var changed = new List<CoreFirebaseObject>();
            if (!CollectChanged(changed))
            {
                return;
            }
            for (var parent = Parent; parent != null; parent = parent.Parent)
            {
                changed.Add(parent);
            }
            foreach (var node in changed)
            {
                node.IncrementVersion();
            }
            if (raiseNewDataEvents)
            {
                foreach (var node in changed)
                {
                    node.OnNewDataForGameplay();
                }
            }
        }

        /// <summary>Maps the data onto the children made by SetupChildren, each from its own key.</summary>
        protected virtual void _InternalUpdateLocalData(object data, UpdateTypes updateType)
        {
            var dict = data as Dictionary<string, object>;
            foreach (var pair in Nodes)
            {
                object value = null;
                dict?.TryGetValue(pair.Key, out value);
                pair.Value.MapData(value, updateType);
            }
        }

        internal void MapData(object data, UpdateTypes updateType)
        {
            _InternalUpdateLocalData(data, updateType);
        }

        internal void MarkChanged()
        {
            mChanged = true;
        }

        /// <summary>Maps a JSON object onto one child per key (the dictionaries): missing keys are dropped,
        /// new keys get a child from create.</summary>
        internal void MapEntries(object data, UpdateTypes updateType, Func<string, CoreFirebaseObject> create)
        {
            var dict = FirebaseData.AsDictionary(data);
            foreach (var key in Nodes.Keys.ToList())
            {
                if (!dict.TryGetValue(key, out var value) || value == null)
                {
                    Nodes.Remove(key);
                    MarkChanged();
                }
            }
            foreach (var pair in dict)
            {
                if (pair.Value == null)
                {
                    continue;
                }
                if (!Nodes.TryGetValue(pair.Key, out var child))
                {
                    child = create(pair.Key);
                    MarkChanged();
                }
                child.MapData(pair.Value, updateType);
            }
        }

        private bool CollectChanged(List<CoreFirebaseObject> changed)
        {
            var isChanged = mChanged;
            mChanged = false;
            foreach (var child in Nodes.Values)
            {
                if (child.Parent == this && child.CollectChanged(changed))
                {
                    isChanged = true;
                }
            }
            if (isChanged)
            {
                changed.Add(this);
            }
            return isChanged;
        }

        /// <summary>This node's JSON (null when it holds nothing, as the server collapses empty nodes).</summary>
        internal virtual object ToData()
        {
            Dictionary<string, object> dict = null;
            foreach (var pair in Nodes)
            {
                var value = pair.Value.ToData();
                if (value != null)
                {
                    (dict = dict ?? new Dictionary<string, object>())[pair.Key] = value;
                }
            }
            return dict;
        }

        /// <summary>Leaves (single values, lists) are written whole in a patch.</summary>
        internal virtual bool IsLeaf
        {
            get { return false; }
        }

        /// <summary>
        /// Adds this node to a patch under key: a leaf that holds or was given a value as itself; a node that is
        /// IsOkToOverrideInPatch or was given a value whole; any other node key by key ("key/child"), so the
        /// siblings of what the patch names are left alone on the server.
        /// </summary>
        internal void AddToPatch(string key, Dictionary<string, object> patch)
        {
            var whole = IsLeaf || IsOkToOverrideInPatch || DummySet;
            if (!whole)
            {
                foreach (var pair in Nodes)
                {
                    pair.Value.AddToPatch(key + "/" + pair.Key, patch);
                }
                return;
            }
            var data = ToData();
            if (data != null || DummySet)
            {
                patch[key] = data;
            }
        }

        /// <summary>The patch this (dummy) object stands for: its keys, relative to the patched node.</summary>
        internal Dictionary<string, object> BuildPatch()
        {
            var patch = new Dictionary<string, object>();
            foreach (var pair in Nodes)
            {
                pair.Value.AddToPatch(pair.Key, patch);
            }
            return patch;
        }

        /// <summary>GETs the node and maps it here, then onSuccess; a missing node (null) gives ErrorTypes.MissingData.</summary>
        public void RefreshDataFromServer(string nameForLogging, Action onSuccess, Action<NetworkError> onError)
        {
            RESTWrapper.Get(nameForLogging, Path, (data, text) =>
            {
                if (data == null)
                {
                    NetworkError.CreateAndCall(nameForLogging, "No data at " + Path, ErrorTypes.MissingData, onError);
                    return;
                }
                UpdateLocalData(data, UpdateTypes.Complete, true);
                onSuccess?.Invoke();
            }, onError);
        }

        /// <summary>Refreshes, ignoring any failure.</summary>
        public void TryRefreshDataFromServer(string nameForLogging)
        {
            RefreshDataFromServer(nameForLogging, null, error => error.Consume());
        }

        /// <summary>Keeps the object current with the server (RESTWrapper polls the node a few times a second).</summary>
        public void AddListener()
        {
            RESTWrapper.AddListener(this);
        }

        public void RemoveListener()
        {
            RESTWrapper.RemoveListener(this);
        }

        public void Dispose()
        {
            RemoveListener();
        }
    }

    /// <summary>An object node whose children are fixed by SetupChildren.</summary>
    public abstract class FirebaseClassObject : CoreFirebaseObject
    {
        protected FirebaseClassObject(bool isDummyObject, string pathWithName, string objectName)
            : base(isDummyObject, pathWithName, objectName)
        {
        }

        /// <summary>Gives the whole node the other object's data (null: the node is removed).</summary>
        public void SetDummyValue(FirebaseClassObject value)
        {
            DummySet = true;
            MapData(value?.ToData(), UpdateTypes.Complete);
        }
    }
}
