// Stand-in for the maker's Firebase REST client: single-value and list nodes of the JSON tree.
using System.Collections.Generic;
using System.Linq;
using MfCommon.Util;

namespace Firebase
{
    /// <summary>A node holding one value, converted from the JSON to T (long, int, double, bool, string).</summary>
    public class FirebaseSingleValue<T> : CoreFirebaseObject
    {
        private T mValue;
        private bool mHasValue;

        public FirebaseSingleValue(bool isDummyObject, string pathWithName, string objectName)
            : base(isDummyObject, pathWithName, objectName)
        {
        }

        /// <summary>The value; default(T) when the node is absent.</summary>
        public T Value
        {
            get { return mValue; }
        }

        /// <summary>Sets the value to send (null: the node is removed).</summary>
        public void SetDummyValue(T value)
        {
            DummySet = true;
            mValue = value;
            mHasValue = value != null;
        }

        protected override void _InternalUpdateLocalData(object data, UpdateTypes updateType)
        {
            var hasValue = FirebaseData.TryConvert(data, out T value);
            if (hasValue != mHasValue || !EqualityComparer<T>.Default.Equals(value, mValue))
            {
                MarkChanged();
            }
            mHasValue = hasValue;
            mValue = value;
        }

        internal override bool IsLeaf
        {
            get { return true; }
        }

        internal override object ToData()
        {
            return mHasValue ? (object)mValue : null;
        }
    }

    /// <summary>A node holding an enum member, stored as the member's [DBString] text.</summary>
    public class FirebaseSingleEnumValue<TEnum> : FirebaseSingleValue<string> where TEnum : struct, System.Enum
    {
        private static readonly DBEnumMap<TEnum> sMap = new DBEnumMap<TEnum>();

        public FirebaseSingleEnumValue(bool isDummyObject, string pathWithName, string objectName)
            : base(isDummyObject, pathWithName, objectName)
        {
        }

        /// <summary>The member stored; the member with [DBString(null)] when absent or unknown.</summary>
        public TEnum ValueAsEnum
        {
            get { return sMap.GetEnumValue(Value, true); }
        }

        public void SetDummyValue(TEnum value)
        {
            base.SetDummyValue(sMap[value]);
        }
    }

    /// <summary>A node holding a JSON array of values of T (written whole in a patch).</summary>
    public class FirebaseSingleValueList<T> : CoreFirebaseObject
    {
        private readonly List<T> mValues = new List<T>();

        public FirebaseSingleValueList(bool isDummyObject, string pathWithName, string objectName)
            : base(isDummyObject, pathWithName, objectName)
        {
        }

        public int Count
        {
            get { return mValues.Count; }
        }

        public T this[int index]
        {
            get { return mValues[index]; }
        }

        /// <summary>A copy of the values.</summary>
        public List<T> Children
        {
            get { return new List<T>(mValues); }
        }

        protected override void _InternalUpdateLocalData(object data, UpdateTypes updateType)
        {
            var values = new List<T>();
            foreach (var item in FirebaseData.AsList(data))
            {
                FirebaseData.TryConvert(item, out T value);
                values.Add(value);
            }
            if (!values.SequenceEqual(mValues))
            {
                mValues.Clear();
                mValues.AddRange(values);
                MarkChanged();
            }
        }

        internal override bool IsLeaf
        {
            get { return true; }
        }

        internal override object ToData()
        {
            return mValues.Count == 0 ? null : mValues.Select(value => (object)value).ToList();
        }
    }
}
