CREATE TABLE "Cars" (
  "CarID" serial PRIMARY KEY,
  "CarName" text,
  "Manufacturer" text,
  "CarType" text NOT NULL,
  "DiscountRate" int4,
  "YearsOld" int4
);

CREATE TABLE "Bikes" (
  "BikeID" serial PRIMARY KEY,
  "BikeName" text,
  "Manufacturer" text,
  "BikeType" text NOT NULL,
  "DiscountRate" int4,
  "YearsOld" int4
);
