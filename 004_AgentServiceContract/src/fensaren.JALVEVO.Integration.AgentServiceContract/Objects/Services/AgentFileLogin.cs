using System;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services {
    public class AgentFileLogin {
        public int LoginId { get; set; }

        public int AgentId { get; set; }

        public string ServerPath { get; set; }

        public string UserName { get; set; }

        public string PassWord { get; set; }

        public bool Active { get; set; }

        /// <summary>
        /// Defaults leave the login inactive, with ids at 0 and every string empty rather than
        /// null.
        /// </summary>
        public AgentFileLogin() {
            LoginId = 0;
            AgentId = 0;
            ServerPath = String.Empty;
            UserName = String.Empty;
            PassWord = String.Empty;
            Active = false;
        }

        /// <summary>
        /// Null gives false; otherwise every field must match, including the password, so a changed
        /// password alone counts as a difference.
        /// </summary>
        internal bool CompareTo(AgentFileLogin otherLogin) {
            if (otherLogin == null) return false;
            return
                    true &
                    (Active == otherLogin.Active) &
                    (AgentId == otherLogin.AgentId) &
                    (LoginId == otherLogin.LoginId) &
                    (PassWord == otherLogin.PassWord) &
                    (ServerPath == otherLogin.ServerPath) &
                    (UserName == otherLogin.UserName);
        }
    }
}
