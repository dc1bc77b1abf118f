// The library's example: stores a car of each kind and a bike of each kind, then reads them back and prints them.
namespace DataAccessLayer.Example
{
    using System;
    using System.Linq;

    static class Program
    {
        static void Main()
        {
            // None of the objects sets a key; SaveChanges fills CarID and BikeID, and the code
            // below reads those keys back from these same instances.
            var discountedCar = new DiscountedCar { CarName = "Focus", Manufacturer = "Ford", DiscountRate = 10 };
            var preOwnedCar = new PreOwnedCar { CarName = "Golf", Manufacturer = "Volkswagen", YearsOld = 3 };
            var bike = new Bike { BikeName = "Roadster", Manufacturer = "Raleigh" };
            var discountedBike = new DiscountedBike { BikeName = "Escape", Manufacturer = "Giant", DiscountRate = 15 };
            var preOwnedBike = new PreOwnedBike { BikeName = "Marlin", Manufacturer = "Trek", YearsOld = 2 };
            // Cars and bikes live in two separate contexts, so each context's SaveChanges writes
            // only the entities that were added to it.
            using (var cars = new CarsDbEntities())
            using (var bikes = new BikeDbEntities())
            {
                cars.AddToCars(discountedCar);
                cars.AddToCars(preOwnedCar);
                bikes.AddToBikes(bike);
                bikes.AddToBikes(discountedBike);
                bikes.AddToBikes(preOwnedBike);
                // Once the saves complete, each object holds the key the store generated for its
                // row, for example 41 and 42 for the two cars.
                cars.SaveChanges();
                bikes.SaveChanges();
            }

            // The smallest key among this run's cars marks where reading starts, so cars stored by
            // earlier runs, which have smaller keys, are not printed. With keys 41 and 42,
            // firstCar is 41.
            var firstCar = Math.Min(discountedCar.CarID, preOwnedCar.CarID);
            // A new context reads the rows back from the store, and GetType shows the subtype that
            // was materialized for each row.
            using (var cars = new CarsDbEntities())
                foreach (var car in cars.Cars.Where(c => c.CarID >= firstCar).OrderBy(c => c.CarID))
                    Console.WriteLine("{0} {1}: {2} by {3}, {4}", car.GetType().Name, car.CarID, car.CarName, car.Manufacturer,
                        car is DiscountedCar ? ((DiscountedCar)car).DiscountRate + "% off" : ((PreOwnedCar)car).YearsOld + " years old");

            var firstBike = Math.Min(bike.BikeID, Math.Min(discountedBike.BikeID, preOwnedBike.BikeID));
            // Bikes come in three kinds, and a plain Bike prints no trailing detail.
            using (var bikes = new BikeDbEntities())
                foreach (var b in bikes.Bikes.Where(b => b.BikeID >= firstBike).OrderBy(b => b.BikeID))
                    Console.WriteLine("{0} {1}: {2} by {3}{4}", b.GetType().Name, b.BikeID, b.BikeName, b.Manufacturer,
                        b is DiscountedBike ? ", " + ((DiscountedBike)b).DiscountRate + "% off" : b is PreOwnedBike ? ", " + ((PreOwnedBike)b).YearsOld + " years old" : "");
        }
    }
}
