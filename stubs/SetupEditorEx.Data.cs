// Stand-in for the LANNOLOR setup editor (the host that loads this plug-in): its sync pump, by which
// the editors of one setup tell each other that a section changed. Only the members the plug-in calls.
using System.Collections.Generic;

namespace LANNOLOR.SetupEditorEx.Data
{
    public delegate void SyncedDelegate(object sender, SyncContext context);

    public class SyncContext
    {
    }

    public class SyncPoint
    {
        public event SyncedDelegate Synced;

        public void Sync(object sender, SyncContext context)
        {
            if (Synced != null)
                Synced(sender, context);
        }
    }

    public class SyncPointCollection
    {
        private readonly Dictionary<string, SyncPoint> points = new Dictionary<string, SyncPoint>();

        public SyncPoint this[string name]
        {
            get
            {
                SyncPoint point;
                if (!points.TryGetValue(name, out point))
                {
                    point = new SyncPoint();
                    points[name] = point;
                }
                return point;
            }
        }
    }

    public class SyncPump
    {
        private readonly SyncPointCollection syncPoints = new SyncPointCollection();

        public SyncPointCollection SyncPoints
        {
            get { return syncPoints; }
        }
    }
}
