/*
 * Defines integer-coded enumerations for log levels, import status, import types and label status.
 * ParameterMapping reads an Import_Type from XML. XmlSerializer matches enum members by name, so
 * renaming a member stops existing settings files from loading.
 */
namespace fensaren.JALVEVO.Integration.Core
{
    public class CoreEnums
    {
        /// <summary>
        /// Values rise with severity from 1, so a check like level &gt;= WARNING selects WARNING,
        /// ERROR and FATAL. default(LogLevels) is 0, which matches no member.
        /// </summary>
        public enum LogLevels
        {
            DEBUG = 1,
            INFO = 2,
            WARNING = 3,
            ERROR = 4,
            FATAL = 5
        }
        /// <summary>
        /// Waiting is -1, so a status left at its default of 0 reads as Complete rather than
        /// Waiting.
        /// </summary>
        public enum Import_Status_Type
        {
            Waiting = -1,
            Complete = 0,
            Incomplete = 1,
            Ignore = 2
        }

        /// <summary>
        /// Numbers are explicit and not in declaration order (Roomnights_Tentative = 6 follows
        /// Departures = 9), so reordering members changes nothing. Editing a number changes the
        /// code for that type, and a new member needs an unused number.
        /// </summary>
        public enum Import_Type
        {
            Revenue = 0,
            Roomnights = 1,
            Guestnights = 2,
            Covers_Units = 3,
            FoodRevenue_Internal = 4,
            Planning = 5,
            Cruisenights = 7,
            Arrivals = 8,
            Departures = 9,
            Roomnights_Tentative = 6,
            Revenue_Tentative = 12,
            GoGreen_Units = 13,
            Forecast_Guest = 18, //Forecast number of guest
            Forecast_Revenue = 10, // Forecast Revenue
            Forecast_Units = 11,
            TimeKeepingSystem = 17,
            TimeKeepingSystem_Salary = 117,
            Food_Purchase = 19, // linen, chemical, food purchase
            Monthly_Budget_Revenue = 20,
            Monthly_Budget_CoversUnits = 21,
            Monthly_Budget_Guest = 22,
            Monthly_Budget_Hourly_Labour_Rate = 23,
            Monthly_Budget_Hour = 24,
            GoGreen_Energy = 40,
            GoGreen_Waste = 41,
            GoGreen_Water = 42,
            GoGreen_Gas = 43,
            GoGreen_Linen = 44,
            GoGreen_Co2 = 45,
            GoGreen_Chemical = 46,
            GoGreen_GreenSleep = 47,
            Guest_Feedback_Score = 60,
            Guest_Feedback_Count = 61,
            Monthly_Forecast_Revenue = 70,
            Monthly_Forecast_CoversUnits = 71,
            Monthly_Forecast_Guest = 72,
            Monthly_Forecast_Hourly_Labour_Rate = 73,
            Monthly_Forecast_Hour = 74,
            Monthly_Forecast_Labour_Cost = 75,
            Monthly_Actual_Labour_Cost = 80,
            Monthly_Budget_Labour_Cost = 90,
            Monthly_Budget_FTE = 91,
            Performance_PropertyMaxSoldRooms = 120,
            Performance_PropertySoldRooms = 121,
            Performance_PropertyRoomRevenue = 122,
            Performance_CompsetMaxSoldRooms = 123,
            Performance_CompsetSoldRooms = 124,
            Performance_CompsetRoomRevenue = 125,
            Performance_CompsetRanking = 126,
            Performance_CompsetCompliance = 127
        }

        /// <summary>
        /// The default value 0 is Ignored_disabled, so an unset label status counts as ignored.
        /// </summary>
        public enum Label_Status
        {
            Ignored_disabled = 0,
            Normal = 1,
            Internal = 2
        }
    }
}
