#pragma warning disable 1591

namespace DataAccessLayer
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// There are no comments for CarsDbEntities in the schema.
    /// </summary>
    public partial class CarsDbEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new CarsDbEntities object using the connection string found in the 'CarsDbEntities' section of the application configuration file.
        /// </summary>
        public CarsDbEntities() : 
                base("name=CarsDbEntities", "CarsDbEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new CarsDbEntities object.
        /// </summary>
        public CarsDbEntities(string connectionString) : 
                base(connectionString, "CarsDbEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new CarsDbEntities object.
        /// </summary>
        public CarsDbEntities(EntityConnection connection) : 
                base(connection, "CarsDbEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        #endregion
    
        #region ObjectSet Properties
        /// <summary>
        /// There are no comments for Cars in the schema.
        /// </summary>
        public ObjectSet<Car> Cars
        {
            get
            {
                if ((_Cars == null))
                {
                    _Cars = base.CreateObjectSet<Car>("Cars");
                }
                return _Cars;
            }
        }
        private ObjectSet<Car> _Cars;
        #endregion
        #region AddTo Methods
        /// <summary>
        /// Deprecated Method for adding a new object to the Cars EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public  void AddToCars(Car car)
        {
            base.AddObject("Cars", car);
        }
        #endregion
    }
    
    #region Entities
    
    /// <summary>
    /// The abstract type for Car entities.
    /// </summary>
    /// <KeyProperties>
    /// CarID
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="TestDbModel", Name="Car")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    [KnownTypeAttribute(typeof(DataAccessLayer.PreOwnedCar))]
    [KnownTypeAttribute(typeof(DataAccessLayer.DiscountedCar))]
    public abstract partial class Car : EntityObject
    {
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property CarID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int CarID
        {
            get
            {
                return _CarID;
            }
            set
            {
                if (_CarID != value)
                {
                    OnCarIDChanging(value);
                    ReportPropertyChanging("CarID");
                    _CarID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CarID");
                    OnCarIDChanged();
                }
            }
        }
        private int _CarID;
        
        partial void OnCarIDChanging(int value);
        partial void OnCarIDChanged();
    
        /// <summary>
        /// There are no comments for Property CarName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CarName
        {
            get
            {
                return _CarName;
            }
            set
            {
                OnCarNameChanging(value);
                ReportPropertyChanging("CarName");
                _CarName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CarName");
                OnCarNameChanged();
            }
        }
        private string _CarName;
        
        partial void OnCarNameChanging(string value);
        partial void OnCarNameChanged();
    
        /// <summary>
        /// There are no comments for Property Manufacturer in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Manufacturer
        {
            get
            {
                return _Manufacturer;
            }
            set
            {
                OnManufacturerChanging(value);
                ReportPropertyChanging("Manufacturer");
                _Manufacturer = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Manufacturer");
                OnManufacturerChanged();
            }
        }
        private string _Manufacturer;
        
        partial void OnManufacturerChanging(string value);
        partial void OnManufacturerChanged();

        #endregion

    }
    
    /// <summary>
    /// The type for DiscountedCar entities.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TestDbModel", Name="DiscountedCar")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class DiscountedCar : Car
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new DiscountedCar object.
        /// </summary>
        /// <param name="carID">Initial value of the CarID property.</param>
        /// <param name="discountRate">Initial value of the DiscountRate property.</param>
        public static DiscountedCar CreateDiscountedCar(int carID, int discountRate)
        {
            DiscountedCar discountedCar = new DiscountedCar();
            discountedCar.CarID = carID;
            discountedCar.DiscountRate = discountRate;
            return discountedCar;
        }

        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property DiscountRate in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int DiscountRate
        {
            get
            {
                return _DiscountRate;
            }
            set
            {
                OnDiscountRateChanging(value);
                ReportPropertyChanging("DiscountRate");
                _DiscountRate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DiscountRate");
                OnDiscountRateChanged();
            }
        }
        private int _DiscountRate;
        
        partial void OnDiscountRateChanging(int value);
        partial void OnDiscountRateChanged();

        #endregion

    }
    
    /// <summary>
    /// The type for PreOwnedCar entities.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TestDbModel", Name="PreOwnedCar")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class PreOwnedCar : Car
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new PreOwnedCar object.
        /// </summary>
        /// <param name="carID">Initial value of the CarID property.</param>
        /// <param name="yearsOld">Initial value of the YearsOld property.</param>
        public static PreOwnedCar CreatePreOwnedCar(int carID, int yearsOld)
        {
            PreOwnedCar preOwnedCar = new PreOwnedCar();
            preOwnedCar.CarID = carID;
            preOwnedCar.YearsOld = yearsOld;
            return preOwnedCar;
        }

        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property YearsOld in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int YearsOld
        {
            get
            {
                return _YearsOld;
            }
            set
            {
                OnYearsOldChanging(value);
                ReportPropertyChanging("YearsOld");
                _YearsOld = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("YearsOld");
                OnYearsOldChanged();
            }
        }
        private int _YearsOld;
        
        partial void OnYearsOldChanging(int value);
        partial void OnYearsOldChanged();

        #endregion

    }
    
    #endregion
}

#pragma warning restore 1591
