/*
 * Sets up a Unity container for the business layer and exposes it through IDependencyResolver. It
 * also supplies a lifetime manager that keeps one object per running operation or request. The
 * constructor registers each service twice, by interface and by concrete class. It also registers
 * the Entity Framework object context with a connection string composed once. All of these except
 * the repository use UnityPerExecutionContextLifetimeManager. That manager stores the built object
 * in the current WCF OperationContext when one exists, otherwise in HttpContext.Items, otherwise
 * in the remoting CallContext, keyed by a Guid unique to each manager instance.
 */
using Garratix.BusinessLogic.App;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Configuration;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Hospitals;
using Garratix.BusinessLogic.MapReports;
using Garratix.BusinessLogic.Messages;
using Garratix.BusinessLogic.Notifs;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.QGs;
using Garratix.BusinessLogic.Reports;
using Garratix.BusinessLogic.Tours;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.EntityClient;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.ServiceModel;
using System.Web;

namespace Garratix.BusinessLogic.Infrastructure
{
    /// <summary>
    /// Adapter from IDependencyResolver onto a Unity container; the default registrations are made
    /// in the constructor, and Register can add instances afterwards.
    /// </summary>
    public class UnityDependencyResolver :
        IDependencyResolver
    {
        /// <summary>
        /// Set once in the constructor and never replaced; every public method reads or writes this
        /// container.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Creates a new instance of the UnityDependencyResolver with a new UnityContainer.
        /// </summary>
        public UnityDependencyResolver()
            : this(new UnityContainer())
        {
        }

        /// <summary>
        /// Creates a new instance of the UnityDependencyResolver class with the given container.
        /// </summary>
        /// <param name="container">The container to be used for dependency resolution.</param>
        public UnityDependencyResolver(IUnityContainer container)
        {
            if (container == null) throw new ArgumentNullException("container");

            _container = container;

            // ConfigureContainer is virtual and called from the constructor, so a subclass
            // override runs before that subclass's own constructor body and cannot rely on its
            // fields being set yet.
            ConfigureContainer(_container);
        }

        #region Configuration internals

        /// <summary>
        /// Registers all default types on the given container; an override that does not call this
        /// base method loses every service and the object context registration.
        /// </summary>
        protected virtual void ConfigureContainer(IUnityContainer container)
        {
            //DAL
            container.RegisterType<TELLEVELDbRepository>();

            // Each service is registered twice, once mapped from its interface and once as its
            // concrete class, and each call gets its own new lifetime manager, so the two
            // registrations cache their objects under different keys.
            container.RegisterType<IDoctorService, DoctorService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<DoctorService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<IUserService, UserService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<UserService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<ITourService, TourService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<TourService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<IDarokhaneService, DarokhaneService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<DarokhaneService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<IReportService, ReportService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<ReportService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<IHospitalService, HospitalService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<HospitalService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<ICmnService, CmnService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<CmnService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<IRouteService, RouteService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<RouteService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<IMessageService, MessageService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<MessageService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<IQGService, QGService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<QGService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<IAppService, AppService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<AppService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<IMapReportsService, MapReportsService>(new UnityPerExecutionContextLifetimeManager());

            container.RegisterType<MapReportsService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<INotificationService, NotificationService>(new UnityPerExecutionContextLifetimeManager());
            container.RegisterType<NotificationService>(new UnityPerExecutionContextLifetimeManager());

            var connectionBuilder = new EntityConnectionStringBuilder();
            connectionBuilder.Provider = "System.Data.SqlClient";
            connectionBuilder.ProviderConnectionString = GarratixConfig.ConnectionString;
            connectionBuilder.Metadata = "res://*/Data.GarratixModel.csdl|res://*/Data.GarratixModel.ssdl|res://*/Data.GarratixModel.msl";
            // Computed once while the container is set up, so a later change to
            // GarratixConfig.ConnectionString does not reach object contexts resolved afterwards.
            var connectionString = connectionBuilder.ToString();
            // InjectionConstructor makes Unity call the GarratixObjectContext constructor that
            // takes one string, passing this value, instead of choosing a constructor itself.
            var constructorMember = new InjectionConstructor(connectionString);
            // With the per-execution lifetime, services resolved within one WCF operation or HTTP
            // request that take a GarratixObjectContext receive the same context object.
            container.RegisterType<GarratixObjectContext>(new UnityPerExecutionContextLifetimeManager(), constructorMember);
        }
        #endregion

        #region IDependencyResolver Members

        /// <summary>
        /// Register an existing instance of an object with the container.
        /// </summary>
        /// <typeparam name="T">The type of the instance.</typeparam>
        /// <param name="instance">The instance.</param>
        public void Register<T>(T instance)
        {
            // Null is rejected; RegisterInstance uses a container-controlled lifetime by default,
            // so later Resolve<T> calls on this container return this same object.
            if (instance == null) throw new ArgumentNullException("instance");

            _container.RegisterInstance<T>(instance);
        }

        /// <summary>
        /// Performs injection on an existing object.
        /// </summary>
        /// <typeparam name="T">The type of the instance.</typeparam>
        /// <param name="existing">The existing instance being built up.</param>
        public void Inject<T>(T existing)
        {
            if (existing == null) throw new ArgumentNullException("existing");

            // BuildUp fills the injection members of an object created elsewhere, without
            // constructing a new one.
            _container.BuildUp<T>(existing);
        }

        /// <summary>
        /// Resolve instance of the requested <see cref="Type"/>.
        /// </summary>
        /// <param name="type"><see cref="Type"/> of object to get from the container.</param>
        /// <returns>The retrieved object.</returns>
        public T Resolve<T>(Type type)
        {
            if (type == null) throw new ArgumentNullException("type");

            // The cast throws InvalidCastException when the object resolved for type is not a T.
            return (T)_container.Resolve(type);
        }

        /// <summary>
        /// Resolve instance of the requested <see cref="Type"/> with given name.
        /// </summary>
        /// <param name="type"><see cref="Type"/> of object to get from the container.</param>
        /// <param name="name">Name of the object to retrieve.</param>
        /// <returns>The retrieved object.</returns>
        public T Resolve<T>(Type type, string name)
        {
            if (type == null) throw new ArgumentNullException("type");
            // A null name is rejected, but an empty name is passed through to the container.
            if (name == null) throw new ArgumentNullException("name");

            return (T)_container.Resolve(type, name);
        }

        /// <summary>
        /// Resolve an instance of the default requested type from the container.
        /// </summary>
        /// <typeparam name="T">The type of object to get from the container.</typeparam>
        /// <returns>The retrieved object.</returns>
        public T Resolve<T>()
        {
            // No argument checks here; Unity's resolution errors reach the caller unchanged.
            return _container.Resolve<T>();
        }

        /// <summary>
        /// Resolve an instance of the default requested type from the container.
        /// </summary>
        /// <typeparam name="T">The type of object to get from the container.</typeparam>
        /// <param name="name">Name of the object to retrieve.</param>
        /// <returns>The retrieved object.</returns>
        public T Resolve<T>(string name)
        {
            // Unlike Resolve<T>(Type, string), an empty name is refused too, reported as
            // ArgumentNullException.
            if (string.IsNullOrEmpty(name)) throw new ArgumentNullException("name");

            return _container.Resolve<T>(name);
        }

        /// <summary>
        /// Resolve all instances of the requested <see cref="Type"/>.
        /// </summary>
        /// <typeparam name="T">The base type of objects to get from the container.</typeparam>
        /// <returns>A collection of all instances of T.</returns>
        public IEnumerable<T> ResolveAll<T>()
        {
            // The default unnamed registration is resolved separately below and appended to these
            // results.
            var resolved = _container.ResolveAll<T>();
            var registered = default(T);
            try
            {
                // A ResolutionFailedException, such as when no default registration exists, is
                // swallowed so the ResolveAll results are still returned.
                registered = _container.Resolve<T>();
            }
            catch (ResolutionFailedException) { }

            // If the default resolution gave default(T), the ResolveAll result is returned as is.
            // Otherwise the result is a read-only copy with the default object added last: named A
            // and B plus default D give [A, B, D]. For value types, a default object equal to
            // default(T) is dropped as well.
            return Equals(registered, default(T))
                       ? resolved
                       : new ReadOnlyCollection<T>(new List<T>(resolved) { registered });
        }
        #endregion
    }
    /// <summary>
    /// Unity lifetime manager that caches one object per execution context: a WCF operation, else
    /// an HTTP request, else the remoting call context. Each instance owns a Guid key, so each
    /// registration given its own instance gets a separate slot.
    /// </summary>
    public class UnityPerExecutionContextLifetimeManager : LifetimeManager, ITypeLifetimeManager
    {
        /// <summary>
        /// Name of this manager's slot in every storage; the string form keys HttpContext.Items and
        /// CallContext, and the Guid itself is matched against the WCF extension.
        /// </summary>
        private Guid _key;
        public UnityPerExecutionContextLifetimeManager()
            : this(Guid.NewGuid())
        {

        }
        /// <summary>
        /// Guid.Empty is rejected; the public constructor always passes Guid.NewGuid(), so that
        /// path never throws.
        /// </summary>
        private UnityPerExecutionContextLifetimeManager(Guid key)
        {
            if (key == Guid.Empty)
                throw new ArgumentException("Key cannot be empty");

            this._key = key;
        }

        /// <summary>
        /// The new manager gets a fresh key and so never shares a cached object with this instance.
        /// </summary>
        protected override LifetimeManager OnCreateLifetimeManager()
        {
            return new UnityPerExecutionContextLifetimeManager();
        }

        #region IContainerAccessibleLifetimeManager Members

        /// <summary>
        /// Storage is chosen by what is present, in this order: OperationContext, then HttpContext,
        /// then CallContext. A WCF call that also has an HttpContext uses only the
        /// OperationContext.
        /// </summary>
        public override object GetValue(ILifetimeContainer lifetimeContainer = null)
        {
            object value = null;

            if (OperationContext.Current != null)
            {
                // Finds the extension carrying this manager's key; extensions of other managers
                // sit in the same collection.
                var container = OperationContext.Current.Extensions.OfType<ContainerExtension>().FirstOrDefault(e => e.Key == _key);

                if (container != null)
                {
                    value = container.Value;
                }
            }
            else if (HttpContext.Current != null)
            {
                // A stored null reads the same as no entry, which RemoveValue relies on.
                if (HttpContext.Current.Items[_key.ToString()] != null)
                    value = HttpContext.Current.Items[_key.ToString()];
            }
            else
            {
                // CallContext is read only under full trust; in partial trust nothing is found, so
                // Unity builds a new object on each resolve.
                if (AppDomain.CurrentDomain.IsFullyTrusted)
                {
                    value = CallContext.GetData(_key.ToString());
                }
            }

            // NoValue, not null, tells Unity nothing is cached, so it builds the object and then
            // calls SetValue.
            return value ?? NoValue;
        }

        /// <summary>
        /// Clears this manager's slot in whichever context is current, checked in the same order as
        /// GetValue.
        /// </summary>
        public override void RemoveValue(ILifetimeContainer lifetimeContainer = null)
        {
            if (OperationContext.Current != null)
            {
                var container = OperationContext.Current.Extensions.OfType<ContainerExtension>().FirstOrDefault(e => e.Key == _key);

                if (container != null)
                    OperationContext.Current.Extensions.Remove(container);
            }
            else if (HttpContext.Current != null)
            {

                // Sets the item to null instead of removing the key; GetValue and SetValue both
                // treat null as empty.
                if (HttpContext.Current.Items[_key.ToString()] != null)
                    HttpContext.Current.Items[_key.ToString()] = null;
            }
            else
            {
                // Unlike GetValue and SetValue, this branch frees the CallContext slot without
                // checking full trust.
                CallContext.FreeNamedDataSlot(_key.ToString());
            }
        }

        /// <summary>
        /// In the WCF and HTTP branches newValue is stored only when the slot is empty, so the
        /// first object stored in a context stays until RemoveValue. In CallContext the value is
        /// overwritten.
        /// </summary>
        public override void SetValue(object newValue, ILifetimeContainer lifetimeContainer = null)
        {
            if (OperationContext.Current != null)
            {
                var container = OperationContext.Current.Extensions.OfType<ContainerExtension>().FirstOrDefault(e => e.Key == _key);

                if (container == null)
                {
                    container = new ContainerExtension
                    {
                        Key = _key,
                        Value = newValue
                    };
                    // The extension is held in this operation's Extensions collection, so it goes
                    // away with that OperationContext.
                    OperationContext.Current.Extensions.Add(container);
                }
            }
            else if (HttpContext.Current != null)
            {
                if (HttpContext.Current.Items[_key.ToString()] == null)
                    HttpContext.Current.Items[_key.ToString()] = newValue;
            }
            else
            {
                if (AppDomain.CurrentDomain.IsFullyTrusted)
                {
                    // Written only under full trust; otherwise the value is not kept anywhere.
                    CallContext.SetData(_key.ToString(), newValue);
                }
            }
        }

        /// <summary>
        /// Lets a key and value ride in OperationContext.Extensions; Attach and Detach do nothing
        /// because it holds no link to its owner.
        /// </summary>
        private class ContainerExtension : IExtension<OperationContext>
        {
            public Guid Key { get; set; }

            public object Value { get; set; }

            public void Attach(OperationContext owner)
            {

            }

            public void Detach(OperationContext owner)
            {

            }
        }

        #endregion
    }

}
