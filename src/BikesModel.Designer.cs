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
    /// There are no comments for BikeDbEntities in the schema.
    /// </summary>
    public partial class BikeDbEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new BikeDbEntities object using the connection string found in the 'BikeDbEntities' section of the application configuration file.
        /// </summary>
        public BikeDbEntities() : 
                base("name=BikeDbEntities", "BikeDbEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new BikeDbEntities object.
        /// </summary>
        public BikeDbEntities(string connectionString) : 
                base(connectionString, "BikeDbEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new BikeDbEntities object.
        /// </summary>
        public BikeDbEntities(EntityConnection connection) : 
                base(connection, "BikeDbEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        #endregion
    
        #region ObjectSet Properties
        /// <summary>
        /// There are no comments for Bikes in the schema.
        /// </summary>
        public ObjectSet<Bike> Bikes
        {
            get
            {
                if ((_Bikes == null))
                {
                    _Bikes = base.CreateObjectSet<Bike>("Bikes");
                }
                return _Bikes;
            }
        }
        private ObjectSet<Bike> _Bikes;
        #endregion
        #region AddTo Methods
        /// <summary>
        /// Deprecated Method for adding a new object to the Bikes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public  void AddToBikes(Bike bike)
        {
            base.AddObject("Bikes", bike);
        }
        #endregion
    }
    
    #region Entities
    
    /// <summary>
    /// The type for Bike entities.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BikesDbModel", Name="Bike")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    [KnownTypeAttribute(typeof(DataAccessLayer.DiscountedBike))]
    [KnownTypeAttribute(typeof(DataAccessLayer.PreOwnedBike))]
    public partial class Bike : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Bike object.
        /// </summary>
        /// <param name="bikeID">Initial value of the BikeID property.</param>
        public static Bike CreateBike(int bikeID)
        {
            Bike bike = new Bike();
            bike.BikeID = bikeID;
            return bike;
        }

        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property BikeID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int BikeID
        {
            get
            {
                return _BikeID;
            }
            set
            {
                if (_BikeID != value)
                {
                    OnBikeIDChanging(value);
                    ReportPropertyChanging("BikeID");
                    _BikeID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BikeID");
                    OnBikeIDChanged();
                }
            }
        }
        private int _BikeID;
        
        partial void OnBikeIDChanging(int value);
        partial void OnBikeIDChanged();
    
        /// <summary>
        /// There are no comments for Property BikeName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string BikeName
        {
            get
            {
                return _BikeName;
            }
            set
            {
                OnBikeNameChanging(value);
                ReportPropertyChanging("BikeName");
                _BikeName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BikeName");
                OnBikeNameChanged();
            }
        }
        private string _BikeName;
        
        partial void OnBikeNameChanging(string value);
        partial void OnBikeNameChanged();
    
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
    /// The type for DiscountedBike entities.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BikesDbModel", Name="DiscountedBike")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class DiscountedBike : Bike
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new DiscountedBike object.
        /// </summary>
        /// <param name="bikeID">Initial value of the BikeID property.</param>
        /// <param name="discountRate">Initial value of the DiscountRate property.</param>
        public static DiscountedBike CreateDiscountedBike(int bikeID, int discountRate)
        {
            DiscountedBike discountedBike = new DiscountedBike();
            discountedBike.BikeID = bikeID;
            discountedBike.DiscountRate = discountRate;
            return discountedBike;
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
    /// The type for PreOwnedBike entities.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BikesDbModel", Name="PreOwnedBike")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class PreOwnedBike : Bike
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new PreOwnedBike object.
        /// </summary>
        /// <param name="bikeID">Initial value of the BikeID property.</param>
        /// <param name="yearsOld">Initial value of the YearsOld property.</param>
        public static PreOwnedBike CreatePreOwnedBike(int bikeID, int yearsOld)
        {
            PreOwnedBike preOwnedBike = new PreOwnedBike();
            preOwnedBike.BikeID = bikeID;
            preOwnedBike.YearsOld = yearsOld;
            return preOwnedBike;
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
