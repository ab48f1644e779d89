CREATE TABLE "VendorTypes" ("Id" int PRIMARY KEY, "VendorName" text, "XmlInterface" text);
