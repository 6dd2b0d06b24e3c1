-- Photos taken on the device, until they are sent. A changed schema raises user_version.
PRAGMA user_version = 1;
