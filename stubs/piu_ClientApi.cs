// Stand-in of the replication server's client: asking for a run of a stored task sets its
// nextexecution to now; a task number with no row throws.
using System;
using System.Collections.Generic;
using LienSGBDM.SGBDM;

namespace piu_ClientApi.ClientApi.Core
{
    public class ClientCore
    {
        public void ServicePostRunCronTask(long NoCronTab)
        {
            var Parametres = new Dictionary<string, object> { { "@maintenant", DateTime.Now }, { "@no", NoCronTab } };
            if (LienBase.Executer("UPDATE crontab SET nextexecution = @maintenant WHERE no_crontab = @no", Parametres) == 0)
                throw new Exception("La tâche automatique n°" + NoCronTab + " n'existe pas !");
        }
    }
}
