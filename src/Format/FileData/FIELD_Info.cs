/*
 * Maps a one-byte field number to a contents attribute name and a record member name, and keeps a
 * fixed list of these mappings that can be searched by number or by member name. Every lookup is a
 * linear scan in the order the entries were given, so when two entries share a key the first one
 * wins. Lookups that find nothing throw a plain Exception, except IsValidFieldNo, which returns
 * false and can be called first to avoid the throw.
 */
using System;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>
    /// One entry in a FIELD_InfoTable, set once by the constructor; its fields are public, so
    /// anything holding a reference can change them.
    /// </summary>
    internal class FIELD_Info
    {
        public byte FieldNo;
        public string ContentsAttributeName;
        public string MemberNameInRecord;
        public FIELD_Info(byte field_no, string contents_attribute_name, string record_member_name)
        {
            FieldNo = field_no;
            ContentsAttributeName = contents_attribute_name;
            MemberNameInRecord = record_member_name;
        }
    }

    /// <summary>
    /// Holds the entries from its constructor and answers lookups by field number or by record
    /// member name.
    /// </summary>
    internal class FIELD_InfoTable
    {
        /// <summary>
        /// Stores the array it is given. When a caller passes an existing array rather than
        /// separate arguments, later changes to that array show up in lookups. An empty list, as
        /// R_PluEanXZPickup uses, gives a table where every field number is invalid and where the
        /// name and contents lookups always throw.
        /// </summary>
        internal FIELD_InfoTable(params FIELD_Info[] info_ary)
        {
            _info_ary = info_ary;
        }

        /// <summary>
        /// Returns false for any number that no entry holds, so callers can test a number before
        /// calling the lookups below, which throw.
        /// </summary>
        public bool IsValidFieldNo(byte field_no)
        {
            foreach (FIELD_Info info in _info_ary)
            {
                if (info.FieldNo == field_no)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns a new array of every entry's number in constructor order, including duplicates.
        /// For entries numbered 1, 3 and 2 it returns {1, 3, 2}. An empty table gives an empty
        /// array.
        /// </summary>
        public byte[] GetFieldNo()
        {
            byte[] field_no = new byte[_info_ary.Length];
            for (int i = 0; i < field_no.Length; i++)
            {
                field_no[i] = _info_ary[i].FieldNo;
            }

            return field_no;
        }

        /// <summary>
        /// Matching by member name is an exact, case-sensitive string comparison; the number of the
        /// first matching entry is returned.
        /// </summary>
        public byte GetFieldNo(string member_name)
        {
            foreach (FIELD_Info info in _info_ary)
            {
                if (info.MemberNameInRecord == member_name)
                {
                    return info.FieldNo;
                }
            }
            // Reached only when no entry has this member name.
            throw new Exception();
        }


        /// <summary>
        /// Returns the contents attribute name of the first entry whose number matches, and throws
        /// when none does.
        /// </summary>
        public string GetContents(byte field_no)
        {
            foreach (FIELD_Info info in _info_ary)
            {
                if (info.FieldNo == field_no)
                {
                    return info.ContentsAttributeName;
                }
            }
            throw new Exception();
        }

        /// <summary>
        /// Reverse of GetFieldNo(string): returns the member name of the first entry with this
        /// number, and throws when none does.
        /// </summary>
        public string GetMemberName(byte field_no)
        {
            foreach (FIELD_Info info in _info_ary)
            {
                if (info.FieldNo == field_no)
                {
                    return info.MemberNameInRecord;
                }
            }
            throw new Exception();
        }

        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        private FIELD_Info[] _info_ary;
    }
}
