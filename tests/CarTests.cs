/*
 * Integration tests of the cars context. They cover a full add, read, narrow, update and delete
 * cycle. They also check that a context opened by its default constructor, by a connection string
 * or by an EntityConnection reaches the same store. Finally, they check that a stored car's key
 * cannot change and that saving a change to a row that another context deleted fails. A fresh GUID
 * as Manufacturer keeps each test's rows apart from all others.
 */
namespace DataAccessLayer.Tests
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.EntityClient;
    using System.Linq;
    using Xunit;

    public class CarTests
    {
        [Fact]
        public void CarsAreAddedReadNarrowedChangedAndDeleted()
        {
            var maker = Guid.NewGuid().ToString();
            using (var db = new CarsDbEntities())
            {
                var discounted = DiscountedCar.CreateDiscountedCar(0, 15);
                // The single quote in the name checks that such a character survives the trip to
                // the store and back.
                discounted.CarName = "O'Brien";
                discounted.Manufacturer = maker;
                db.AddToCars(discounted);
                db.AddToCars(new PreOwnedCar { CarName = "Beetle", Manufacturer = maker, YearsOld = 3 });
                Assert.Equal(2, db.SaveChanges());
            }
            using (var db = new CarsDbEntities())
            {
                var cars = db.Cars.Where(c => c.Manufacturer == maker).OrderBy(c => c.CarName).ToList();
                // Ordering by name puts "Beetle" before "O'Brien", which fixes the indexes used
                // below.
                Assert.Equal(new[] { "Beetle", "O'Brien" }, cars.Select(c => c.CarName));
                Assert.Equal(3, ((PreOwnedCar)cars[0]).YearsOld);
                Assert.Equal(15, ((DiscountedCar)cars[1]).DiscountRate);
                Assert.Same(cars[1], db.Cars.OfType<DiscountedCar>().Where(c => c.Manufacturer == maker).Single());
                // First on the sorted query returns the instance this context already tracks.
                Assert.Same(cars[0], db.Cars.Where(c => c.Manufacturer == maker).OrderBy(c => c.CarName).First());
                ((DiscountedCar)cars[1]).DiscountRate = 40;
                db.DeleteObject(cars[0]);
                // The changed rate and the deletion count as two written entities.
                Assert.Equal(2, db.SaveChanges());
            }
            using (var db = new CarsDbEntities())
                Assert.Equal(40, Assert.IsType<DiscountedCar>(Assert.Single(db.Cars.Where(c => c.Manufacturer == maker))).DiscountRate);
        }

        [Fact]
        public void ContextsOpenByNameConnectionStringAndEntityConnection()
        {
            var maker = Guid.NewGuid().ToString();
            // The connection string is read from configuration under the context's name, so all
            // three ways of opening a context should see the row saved below.
            var connectionString = ConfigurationManager.ConnectionStrings["CarsDbEntities"].ConnectionString;
            using (var db = new CarsDbEntities())
            {
                db.AddToCars(new PreOwnedCar { Manufacturer = maker });
                db.SaveChanges();
            }
            using (var db = new CarsDbEntities(connectionString))
                Assert.Single(db.Cars.Where(c => c.Manufacturer == maker));
            using (var db = new CarsDbEntities(new EntityConnection(connectionString)))
                Assert.Single(db.Cars.Where(c => c.Manufacturer == maker));
        }

        [Fact]
        public void StoredCarKeepsItsKeyAndIsNotSavedOnceDeletedElsewhere()
        {
            using (var db = new CarsDbEntities())
            using (var other = new CarsDbEntities())
            {
                var car = new DiscountedCar { Manufacturer = Guid.NewGuid().ToString() };
                db.AddToCars(car);
                db.SaveChanges();
                // Once the entity is stored and tracked, Entity Framework rejects any change to
                // its key property.
                Assert.Throws<InvalidOperationException>(() => car.CarID++);
                other.DeleteObject(other.Cars.First(c => c.CarID == car.CarID));
                other.SaveChanges();
                car.DiscountRate = 5;
                // The other context deleted the row, so the update matches nothing, and Entity
                // Framework reports that as an OptimisticConcurrencyException.
                Assert.Throws<OptimisticConcurrencyException>(() => db.SaveChanges());
            }
        }
    }
}
