// Stand-in for the virtual-infrastructure management server that EvteTo.Vim talks to over SOAP.
// It manages no machines: it keeps pools, VM placements and cluster flags in memory, computed from
// the requests it parses, and answers the calls of the VimApi_60 proxy.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;

namespace Stubs
{
   public class VimServer : IDisposable
   {
      static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
      readonly HttpListener _listener = new HttpListener();
      readonly string _apiVersion;
      readonly Dictionary<string, XElement> _pools = new Dictionary<string, XElement>();
      readonly Dictionary<string, string[]> _childPools = new Dictionary<string, string[]>();
      readonly Dictionary<string, string> _vms = new Dictionary<string, string>();
      int _lastPool, _lastChildPool;

      /// <summary>The cluster flags that SetManagedByVDC sent, by cluster.</summary>
      public Dictionary<string, bool> ManagedByVDC { get; } = new Dictionary<string, bool>();

      public int PoolCount { get { return _pools.Count; } }

      /// <summary>Answers at url (ending in /) as a server of the given API version.</summary>
      public VimServer(string url, string apiVersion)
      {
         _apiVersion = apiVersion;
         _listener.Prefixes.Add(url);
         _listener.Start();
         new Thread(Listen) { IsBackground = true }.Start();
      }

      static void Main(string[] args)
      {
         var url = args.Length > 0 ? args[0] : "http://127.0.0.1:8080/";
         var apiVersion = args.Length > 1 ? args[1] : "6.0";
         new VimServer(url, apiVersion);
         Console.WriteLine("Serving API version " + apiVersion + " at " + url);
         Thread.Sleep(Timeout.Infinite);
      }

      public void Dispose()
      {
         _listener.Close();
      }

      /// <summary>
      /// Serves one request at a time on this single background thread, so a slow call delays every
      /// later one, unlike a real management server, which serves its clients concurrently.
      /// </summary>
      void Listen()
      {
         while (_listener.IsListening)
         {
            HttpListenerContext context;
            try
            {
               context = _listener.GetContext();
            }
            catch (Exception)
            {
               return;
            }
            var call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
            XElement body;
            try
            {
               body = new XElement(call.Name + "Response", Answer(call));
            }
            catch (KeyNotFoundException notFound)
            {
               context.Response.StatusCode = (int)HttpStatusCode.InternalServerError;
               body = new XElement(Soap + "Fault",
                  new XElement("faultcode", "soap:Server"),
                  new XElement("faultstring", notFound.Message),
                  new XElement("detail", new XElement(call.Name.Namespace + "NotFoundFault")));
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body))
               .Save(context.Response.OutputStream);
            context.Response.Close();
         }
      }

      object Answer(XElement call)
      {
         var ns = call.Name.Namespace;
         var result = ns + (call.Name.LocalName + "Result");
         switch (call.Name.LocalName)
         {
            case "RetrieveServiceContent":
               return new XElement(result, new XElement(ns + "About", new XElement(ns + "ApiVersion", _apiVersion)));
            case "CreateVRP":
               var spec = Child(call, "spec");
               var vrpId = "vrp-" + ++_lastPool;
               spec.SetElementValue(spec.Name.Namespace + "VrpId", vrpId);
               foreach (var hub in Children(spec, "Hub").SelectMany(hubs => hubs.Elements()))
               {
                  _childPools["resgroup-" + ++_lastChildPool] = new[] { vrpId, hub.Value };
               }
               _pools[vrpId] = spec;
               return new XElement(result, vrpId);
            case "GetAllVRPIds":
               return new XElement(result, _pools.Keys.Select(id => new XElement(ns + "string", id)));
            case "GetVRPSettings":
               return new XElement(result, Pool(Child(call, "vrpId").Value).Elements());
            case "UpdateVRP":
               var edit = Child(call, "spec");
               var pool = Pool(Child(edit, "VrpId").Value);
               foreach (var allocation in Children(edit, "CpuAllocation").Concat(Children(edit, "MemoryAllocation")))
               {
                  Children(pool, allocation.Name.LocalName).Remove();
                  pool.Add(allocation);
               }
               return null;
            case "GetVRPUsage":
               var used = Pool(Child(call, "vrpId").Value);
               return new XElement(result,
                  new XElement(ns + "VrpId", Child(used, "VrpId").Value),
                  new XElement(ns + "CpuReservationMhz", Reservation(used, "CpuAllocation")),
                  new XElement(ns + "MemReservationMB", Reservation(used, "MemoryAllocation")));
            case "DeleteVRP":
               Pool(Child(call, "vrpId").Value);
               _pools.Remove(Child(call, "vrpId").Value);
               return null;
            case "DeployVM":
               Pool(Child(call, "vrpId").Value);
               _vms[Child(call, "vm").Value] = Child(call, "vrpId").Value;
               return null;
            case "GetVRPofVM":
               return new XElement(result, Find(_vms, Child(call, "vm").Value, "VM"));
            case "UndeployVM":
               Find(_vms, Child(call, "vm").Value, "VM");
               _vms.Remove(Child(call, "vm").Value);
               return null;
            case "GetChildRPforHub":
               var ofPool = Child(call, "vrpId").Value;
               var hubValue = Child(call, "hub").Value;
               Pool(ofPool);
               var child = _childPools.FirstOrDefault(c => c.Value[0] == ofPool && c.Value[1] == hubValue).Key;
               if (child == null)
               {
                  throw new KeyNotFoundException("hub " + hubValue + " not found");
               }
               return ResourcePool(result, child);
            case "GetRPSettings":
               var resourcePool = Child(call, "resourcePool").Value;
               var owner = Pool(Find(_childPools, resourcePool, "resource pool")[0]);
               return new XElement(result, ResourcePool(ns + "Entity", resourcePool),
                  Children(owner, "CpuAllocation"), Children(owner, "MemoryAllocation"));
            case "SetManagedByVDC":
               // Only records the flag for ManagedByVDC to report; no cluster changes. The server
               // this imitates marks the cluster as managed, after which DRS can no longer be
               // disabled on it.
               ManagedByVDC[Child(call, "cluster").Value] = (bool)Child(call, "status");
               return null;
         }
         throw new KeyNotFoundException("method " + call.Name.LocalName + " not found");
      }

      XElement Pool(string vrpId)
      {
         return Find(_pools, vrpId, "virtual resource pool");
      }

      static T Find<T>(Dictionary<string, T> kept, string key, string what)
      {
         if (!kept.ContainsKey(key))
         {
            throw new KeyNotFoundException(what + " " + key + " not found");
         }
         return kept[key];
      }

      static XElement ResourcePool(XName name, string value)
      {
         return new XElement(name, new XAttribute("type", "ResourcePool"), value);
      }

      static long Reservation(XElement pool, string allocation)
      {
         return Children(pool, allocation).Elements().Where(e => e.Name.LocalName == "Reservation").Select(e => (long)e).FirstOrDefault();
      }

      static IEnumerable<XElement> Children(XElement parent, string name)
      {
         return parent.Elements().Where(e => e.Name.LocalName == name);
      }

      static XElement Child(XElement parent, string name)
      {
         var child = Children(parent, name).FirstOrDefault();
         if (child == null)
         {
            throw new KeyNotFoundException(name + " not found");
         }
         return child;
      }
   }
}
