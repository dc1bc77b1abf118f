CREATE TABLE "Cars" (
  "CarID" serial PRIMARY KEY,
  "CarName" text,
  "Manufacturer" text,
  "CarType" text NOT NULL,
  "DiscountRate" int4,
  "YearsOld" int4
);
