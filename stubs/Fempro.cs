// Stand-in for Fempro (AlgFrameLib), the FE modeller, which is not rebuilt here. An Application is
// its own connection point for the model events; it writes a console line when it starts and one for
// each model it opens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace AlgFrameLib
{
    public interface _IApplicationEvents
    {
        void DataAvailable(object Info, bool Available);
        void CreatingNewModel(ref bool Cancel);
        void CreatedNewModel();
        void OpeningModel(string FileName, string Opener, ref bool Cancel);
        void OpenedModel(string FileName, string Opener);
        void MergingModel(string FileName, string Merger, ref bool Cancel);
        void MergedModel(string FileName, string Merger);
        void QueryExit(ref bool Cancel);
        void SavingModel(string FileName, string Saver, ref bool Cancel);
        void SavedModel(string FileName, string Saver);
        void ClosingModel(ref bool Cancel);
        void ClosedModel();
        void Startup();
        void Shutdown();
        void ExportingModel(string FileName, string Exporter, ref bool Cancel);
        void ExportedModel(string FileName, string Exporter);
    }

    public class Application : IConnectionPointContainer, IConnectionPoint
    {
        private readonly Dictionary<int, _IApplicationEvents> m_Sinks = new Dictionary<int, _IApplicationEvents>();
        private int m_nLastCookie;

        public Application()
        {
            Console.WriteLine("Fempro: started");
        }

        public void OpenModel(string FileName, string Opener)
        {
            bool bCancel = false;
            foreach (_IApplicationEvents sink in m_Sinks.Values.ToList())
                sink.OpeningModel(FileName, Opener, ref bCancel);
            if (bCancel)
                return;
            Console.WriteLine("Fempro: opened " + FileName + " (" + File.ReadAllLines(FileName).Length + " records) for " + Opener);
            foreach (_IApplicationEvents sink in m_Sinks.Values.ToList())
                sink.OpenedModel(FileName, Opener);
        }

        /// <summary>
        /// riid is ignored here and this object comes back for any interface, whereas the COM
        /// contract has FindConnectionPoint fail with CONNECT_E_NOCONNECTION for an interface that
        /// has no connection point.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++m_nLastCookie;
            m_Sinks[pdwCookie] = (_IApplicationEvents)pUnkSink;
        }

        public void Unadvise(int dwCookie)
        {
            m_Sinks.Remove(dwCookie);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotSupportedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotSupportedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotSupportedException();
        }
    }
}
