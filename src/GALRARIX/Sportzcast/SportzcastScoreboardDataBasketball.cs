/*
 * Writes basketball scoreboard fields into the base data by key name through SetValue. Each setter
 * stores its argument as a string under a fixed key, and SetClock stores two keys, the clock text
 * and whether it runs.
 */
namespace GALRARIX.Sportzcast
{
    public class SportzcastScoreboardDataBasketball : SportzcastScoreboardData
    {
        public void SetHomeTeamName(string TheName)
        {
            SetValue("HomeTeamName", TheName);
        }

        public void SetHomeScore(string TheScore)
        {
            SetValue("HomeScore", TheScore);
        }

        /// <summary>
        /// Flags go in as the text of bool.ToString, "True" or "False", because SetValue takes
        /// strings.
        /// </summary>
        public void SetHomeBonus(bool TheBonus)
        {
            SetValue("HomeBonus", TheBonus.ToString());
        }

        public void SetGuestTeamName(string TheName)
        {
            SetValue("GuestTeamName", TheName);
        }

        public void SetGuestScore(string TheScore)
        {
            SetValue("GuestScore", TheScore);
        }

        public void SetGuestBonus(bool TheBonus)
        {
            SetValue("GuestBonus", TheBonus.ToString());
        }

        public void SetClock(string TheClock, bool Running)
        {
            SetValue("Clock", TheClock);
            // The running flag is a separate key from the clock text, so readers can tell a
            // stopped clock showing the same time from a running one.
            SetValue("ClockRunning", Running.ToString());
        }

        public void SetPeriod(string ThePeriod)
        {
            SetValue("Period", ThePeriod);
        }

        public void SetHomePossession(bool ThePossession)
        {
            SetValue("HomePossession", ThePossession.ToString());
        }

        public void SetGuestPossession(bool ThePossession)
        {
            SetValue("GuestPossession", ThePossession.ToString());
        }
    }
}
