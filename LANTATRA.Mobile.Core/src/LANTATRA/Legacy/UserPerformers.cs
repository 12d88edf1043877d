/*
 * Keeps the signed-in user's permission names in one shared set, which is filled from the dock web
 * service and emptied at logout, and checks whether a control's required permissions are all held.
 * CanPerform can only return true after LoadAllPerformers has run, because the set starts empty
 * and ClearPerformers empties it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANTATRA.Legacy
{
    public class UserPerformers
    {
        #region Singleton

        /// <summary>
        /// Created on the first read of Instance and then shared by every caller.
        /// </summary>
        private static UserPerformers _instance;

        private UserPerformers()
        {
            performers = new Dictionary<string, string>();
        }

        /// <summary>
        /// Instance du UserPerformers proposé par l'implémentation du pattern Singleton.
        /// </summary>
        public static UserPerformers Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UserPerformers();
                }
                return _instance;
            }
        }

        #endregion

        #region Champs privés

        /// <summary>
        /// Listes des autorisations.
        /// </summary>
        private Dictionary<string, string> performers;

        #endregion

        /// <summary>
        /// Charger tous les autorisations.
        /// </summary>
        public void LoadAllPerformers()
        {
            LANTATRA.WSCalls.Dock.WSContextDock dock = LANTATRA.WSCalls.Dock.WSContextDock.Instance;
            string[] uPerformers = null;

            uPerformers = dock.GetUserPerformers();

            // The set is cleared before the null check, so a null or empty reply leaves no
            // permissions instead of keeping the previous user's set.
            performers.Clear();

            if (uPerformers != null && uPerformers.Length > 0)
            {
                foreach (string perf in uPerformers)
                {
                    // Repeated names in the reply are skipped, because Add would throw on a
                    // duplicate key.
                    if (!performers.ContainsKey(perf))
                    {
                        performers.Add(perf, perf);
                    }
                }
            }
        }

        /// <summary>
        /// Appeler lorsqu'un utilisateur se deconnecte
        /// </summary>
        public void ClearPerformers()
        {
            performers.Clear();
        }

        /// <summary>
        /// Etat de connexion.
        /// </summary>
        public enum LOGIN_STATUS { UNAUTHENTIFIED, UNKNOWLOGIN, WRONGPASSWORD, AUTHENTIFIED, ALREADY_AUTHENTIFIED, NOTALLOWED, SUPERUSER }

        /// <summary>
        /// Verifier que l'utilisateur dispose de toutes les autorisations du bouton controlsTag.
        /// </summary>
        /// <param name="controlsTag">Autorisations nécessaires</param>
        /// <returns></returns>
        public bool CanPerform(string controlsTag)
        {
            // The tag is split on '|' and every part must be held, so "A|B" needs both A and B; a
            // null tag throws.
            return controlsTag.Split('|').ToList().TrueForAll(p => performers.ContainsKey(p));
        }
    }
}
