/*
 * Integration tests that go through the generated contexts to the database. One test takes bikes
 * of all three kinds through insert, query, narrowing by type, update and delete. The other checks
 * that a stored car and a stored bike come back from a DataContractSerializer round trip as their
 * subtypes. Each test tags its rows with a fresh GUID as Manufacturer, so its queries see only its
 * own rows even when the database holds rows from other runs.
 */
namespace DataAccessLayer.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using Xunit;

    public class BikeTests
    {
        [Fact]
        public void BikesOfEachKindAreAddedReadNarrowedChangedAndDeleted()
        {
            var maker = Guid.NewGuid().ToString();
            using (var db = new BikeDbEntities())
            {
                db.AddToBikes(new Bike { BikeName = "Plain", Manufacturer = maker });
                db.AddToBikes(new DiscountedBike { BikeName = "Discounted", Manufacturer = maker, DiscountRate = 20 });
                db.AddToBikes(new PreOwnedBike { BikeName = "PreOwned", Manufacturer = maker, YearsOld = 4 });
                // SaveChanges returns the number of entities written, here three inserts.
                Assert.Equal(3, db.SaveChanges());
            }
            using (var db = new BikeDbEntities())
            {
                var bikes = db.Bikes.Where(b => b.Manufacturer == maker).OrderBy(b => b.BikeName).ToList();
                // Sorting by name gives Discounted, Plain, PreOwned, so the expected types follow
                // that order, and each row must come back as the subtype it was stored as.
                Assert.Equal(new[] { typeof(DiscountedBike), typeof(Bike), typeof(PreOwnedBike) }, bikes.Select(b => b.GetType()));
                Assert.Equal(20, ((DiscountedBike)bikes[0]).DiscountRate);
                Assert.Equal(4, ((PreOwnedBike)bikes[2]).YearsOld);
                // A second query for a row this context already tracks returns the same instance,
                // so Same holds rather than mere equality.
                Assert.Same(bikes[0], db.Bikes.OfType<DiscountedBike>().Where(b => b.Manufacturer == maker).Single());
                // The type test drops PreOwned, which leaves the first two bikes of the list.
                // These are compared element by element against the same tracked instances.
                Assert.Equal(bikes.Take(2), db.Bikes.Where(b => b.Manufacturer == maker && !(b is PreOwnedBike)).OrderBy(b => b.BikeName));
                ((PreOwnedBike)bikes[2]).YearsOld = 5;
                db.DeleteObject(bikes[1]);
                // One update and one delete count as two written entities.
                Assert.Equal(2, db.SaveChanges());
            }
            using (var db = new BikeDbEntities())
            {
                var bikes = db.Bikes.Where(b => b.Manufacturer == maker).OrderBy(b => b.BikeName).ToList();
                Assert.Equal(new[] { "Discounted", "PreOwned" }, bikes.Select(b => b.BikeName));
                Assert.Equal(5, ((PreOwnedBike)bikes[1]).YearsOld);
            }
        }
    }

    public class DataContractTests
    {
        [Fact]
        public void StoredCarsAndBikesRoundTripAsTheirSubtypes()
        {
            var maker = Guid.NewGuid().ToString();
            using (var cars = new CarsDbEntities())
            using (var bikes = new BikeDbEntities())
            {
                cars.AddToCars(new DiscountedCar { CarName = "Car", Manufacturer = maker, DiscountRate = 15 });
                bikes.AddToBikes(new PreOwnedBike { BikeName = "Bike", Manufacturer = maker, YearsOld = 4 });
                cars.SaveChanges();
                bikes.SaveChanges();
            }
            using (var cars = new CarsDbEntities())
            using (var bikes = new BikeDbEntities())
            {
                var storedCar = cars.Cars.First(c => c.Manufacturer == maker);
                // The serializer is built for the base type, so getting a DiscountedCar back shows
                // that the subtype survives the round trip. IsType checks the exact type.
                var car = Assert.IsType<DiscountedCar>(RoundTrip<Car>(storedCar));
                Assert.Equal(new object[] { storedCar.CarID, "Car", maker, 15 }, new object[] { car.CarID, car.CarName, car.Manufacturer, car.DiscountRate });
                var storedBike = bikes.Bikes.First(b => b.Manufacturer == maker);
                var bike = Assert.IsType<PreOwnedBike>(RoundTrip<Bike>(storedBike));
                Assert.Equal(new object[] { storedBike.BikeID, "Bike", maker, 4 }, new object[] { bike.BikeID, bike.BikeName, bike.Manufacturer, bike.YearsOld });
            }
        }

        static T RoundTrip<T>(T entity)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                // The stream is rewound before reading, because ReadObject would otherwise start
                // at the end of what was just written.
                serializer.WriteObject(stream, entity);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
