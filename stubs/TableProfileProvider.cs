// Stand-in for the SQL Server profile store, which can't be had here: reads and saves profile
// values in the Profiles table.
using System;
using System.Configuration;
using System.Data;
using System.Web.Profile;
using JALVIRIO;

namespace BackEnd
{
    public class TableProfileProvider : ProfileProvider
    {
        public override string ApplicationName { get; set; }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
                values.Add(new SettingsPropertyValue(property));
            foreach (DataRow row in DbHelper.Query("SELECT Name, Value FROM Profiles WHERE UserName = @p0", context["UserName"]).Rows)
            {
                // Stored values are handed back as read, with no deserializing by the property's
                // SerializeAs setting, unlike the SQL Server provider, which stores values
                // serialized and restores them.
                values[(string)row[0]].PropertyValue = row[1];
                values[(string)row[0]].IsDirty = false;
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            foreach (SettingsPropertyValue value in collection)
            {
                if (value.IsDirty)
                    DbHelper.Query("INSERT OR REPLACE INTO Profiles VALUES (@p0, @p1, @p2)", context["UserName"], value.Name, value.PropertyValue);
            }
        }

        /// <summary>
        /// These management calls throw NotSupportedException in this stub, whereas the SQL Server
        /// profile provider carries them out on its tables.
        /// </summary>
        public override int DeleteProfiles(ProfileInfoCollection profiles) { throw new NotSupportedException(); }
        public override int DeleteProfiles(string[] usernames) { throw new NotSupportedException(); }
        public override int DeleteInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate) { throw new NotSupportedException(); }
        public override int GetNumberOfInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate) { throw new NotSupportedException(); }
        public override ProfileInfoCollection GetAllProfiles(ProfileAuthenticationOption authenticationOption, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection GetAllInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection FindProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection FindInactiveProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
    }
}
