using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
namespace MvcApp_Kendo.Models
{
    #region Context

    /// <summary>
    /// ObjectContext for the ReckonPayrollEntities
    /// </summary>
    public class ReckonPayrollEntities : ObjectContext
    {
        #region Constructors

        /// <summary>
        /// Initializes a new ReckonPayrollEntities object using the connection string found in the 'ReckonPayrollEntities' section of the application configuration file.
        /// </summary>
        public ReckonPayrollEntities() : base("name=ReckonPayrollEntities", "ReckonPayrollEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new ReckonPayrollEntities object.
        /// </summary>
        public ReckonPayrollEntities(string connectionString) : base(connectionString, "ReckonPayrollEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new ReckonPayrollEntities object.
        /// </summary>
        public ReckonPayrollEntities(EntityConnection connection) : base(connection, "ReckonPayrollEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion

        #region ObjectSet Properties

        /// <summary>
        /// Property that represents the Appointments ObjectSet
        /// </summary>
        public ObjectSet<Appointment> Appointments
        {
            get
            {
                if ((this._Appointments == null))
                {
                    this._Appointments = base.CreateObjectSet<Appointment>("Appointments");
                }
                return this._Appointments;
            }
        }
        private ObjectSet<Appointment> _Appointments;

        /// <summary>
        /// Property that represents the Employees ObjectSet
        /// </summary>
        public ObjectSet<Employee> Employees
        {
            get
            {
                if ((this._Employees == null))
                {
                    this._Employees = base.CreateObjectSet<Employee>("Employees");
                }
                return this._Employees;
            }
        }
        private ObjectSet<Employee> _Employees;

        /// <summary>
        /// Property that represents the MartialStatus ObjectSet
        /// </summary>
        public ObjectSet<MartialStatus> MartialStatus
        {
            get
            {
                if ((this._MartialStatus == null))
                {
                    this._MartialStatus = base.CreateObjectSet<MartialStatus>("MartialStatus");
                }
                return this._MartialStatus;
            }
        }
        private ObjectSet<MartialStatus> _MartialStatus;

        /// <summary>
        /// Property that represents the People ObjectSet
        /// </summary>
        public ObjectSet<Person> People
        {
            get
            {
                if ((this._People == null))
                {
                    this._People = base.CreateObjectSet<Person>("People");
                }
                return this._People;
            }
        }
        private ObjectSet<Person> _People;

        /// <summary>
        /// Property that represents the Titles ObjectSet
        /// </summary>
        public ObjectSet<Title> Titles
        {
            get
            {
                if ((this._Titles == null))
                {
                    this._Titles = base.CreateObjectSet<Title>("Titles");
                }
                return this._Titles;
            }
        }
        private ObjectSet<Title> _Titles;
        #endregion

        #region AddTo Methods

        /// <summary>
        /// Deprecated Method for adding a new object to the Appointments ObjectSet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAppointments(Appointment appointment)
        {
            base.AddObject("Appointments", appointment);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Employees ObjectSet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEmployees(Employee employee)
        {
            base.AddObject("Employees", employee);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the MartialStatus ObjectSet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMartialStatus(MartialStatus martialStatus)
        {
            base.AddObject("MartialStatus", martialStatus);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the People ObjectSet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPeople(Person person)
        {
            base.AddObject("People", person);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Titles ObjectSet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTitles(Title title)
        {
            base.AddObject("Titles", title);
        }

        #endregion

    }

    #endregion

}
