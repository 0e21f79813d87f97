/*
 * Static data access for a SQLite database of racers, cars, car classes, brackets and runs, built
 * on Dapper and Dapper.Contrib. Each method opens its own connection from the "Default" connection
 * string and disposes it before returning, so the database file is the only state the methods
 * share. Several methods call each other and each open a separate connection, such as SaveRacer
 * with GetRacerByName, DeleteOrphanCars with LoadCars, GetRacerById and DeleteCarById, and
 * LoadRunsByName with FindRacer. The Add…Field methods add columns with ALTER TABLE and are meant
 * to run after CreateTables has built the tables. Insert paths for racers always copy Name into
 * Bib, so Bib lookups and Name lookups find the same racer for rows saved here.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using Dapper;
using Dapper.Contrib.Extensions;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;



namespace DP900Library
{
    public class DataAccess
    {
        /// <summary>
        /// Runs Schema.sql, which ships beside the program, on the database of the connection
        /// string; tables that exist stay as they are.
        /// </summary>
        public static void CreateTables()
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                connection.Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql")));
            }
        }

        /// <summary>
        /// Adds the time column to run with no error handling, so it throws if the column already
        /// exists, because SQLite rejects a duplicate column name.
        /// </summary>
        public static void AddTimeFieldToRunTable()
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output = connection.Execute("ALTER TABLE run ADD COLUMN time TEXT");

            }
        }
        /// <summary>
        /// Adds the RT column to bracket and returns true, or false on any exception, including the
        /// duplicate-column error when the column is already there.
        /// </summary>
        public static Boolean AddRTFieldToBracketTable()
        {
            try
            {
                using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
                {
                    var output = connection.Execute("ALTER TABLE bracket ADD COLUMN RT TEXT");

                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Same pattern as AddRTFieldToBracketTable for the ET column: true if added, false on any
        /// failure.
        /// </summary>
        public static Boolean AddETFieldToBracketTable()

            {
            try
            {
                using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
                {
                    var output = connection.Execute("ALTER TABLE bracket ADD COLUMN ET TEXT");

                }
                return true;
            }
            catch
            { return false; }
        }
        /// <summary>
        /// Adds SPEED2 to run, returning false instead of throwing if the ALTER fails.
        /// </summary>
        public static Boolean AddSpeed2FieldToRunTable()
        {
            try
            {
                using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
                {

                    var output = connection.Execute("ALTER TABLE run ADD COLUMN SPEED2 TEXT");

                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Dapper.Contrib GetAll reads every row of the table mapped to BracketModel.
        /// </summary>
        public static List<BracketModel> LoadBracketsList()
        {
            
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
     
                return connection.GetAll<BracketModel>().ToList();
            }
        }

        public static List<BracketModel> LoadBracketsList_test()
        {

            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {

                // The tournament id is fixed in the SQL text, so only brackets of tournament 1 are
                // returned; the empty DynamicParameters adds no parameters.
                var output = connection.Query<BracketModel>("SELECT * From bracket WHERE TournementId= 1", new DynamicParameters());
                return output.ToList();

            }
        }
        /// <summary>
        /// Inserts every bracket in the list inside one explicit transaction, so the rows are
        /// committed together instead of one commit per row.
        /// </summary>
        public static void SaveBrackets(List<BracketModel> bracket)
        {
            Stopwatch stopWatch = Stopwatch.StartNew();
            Console.WriteLine($"SaveBrackets Execution Time: {stopWatch.ElapsedMilliseconds} ms");
            using (SQLiteConnection cnn = new SQLiteConnection(LoadConnectionString()))
            {
                // The connection is opened by hand because the raw "begin" and "end" commands and
                // the Insert must all run on this same open connection for the transaction to
                // cover them.
                cnn.Open();

                SQLiteCommand begin = new SQLiteCommand("begin", cnn);
                begin.ExecuteNonQuery();

                cnn.Insert(bracket);

                // In SQLite "end" is a synonym for COMMIT and closes the transaction started by
                // "begin".
                SQLiteCommand end = new SQLiteCommand("end", cnn);
                end.ExecuteNonQuery();


                cnn.Close();
            }


            stopWatch.Stop();

        }
        /// <summary>
        /// Updates each bracket by its key with a separate statement and no transaction, so a
        /// failure partway leaves the earlier rows already updated.
        /// </summary>
        public static void UpdateBrackets(List<BracketModel> bracket)
        {


            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                foreach (BracketModel item in bracket)
                    connection.Update(item);
            }

        }

        /// <summary>
        /// Overwrites the bracket row whose key equals bracket.Id with all mapped fields; a null
        /// bracket is ignored.
        /// </summary>
        public static void UpdateBracket(BracketModel bracket)
        {


            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                if (bracket != null) connection.Update(bracket);
            }

        }

        public static void DeleteAllBrackets()
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                connection.Execute("DELETE FROM Bracket");
            }
        }

        public static RunModel GetLastRunByCarid(long mycarid)
        {
            try
            {
                using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
                {
                    var output = connection.Query<RunModel>("SELECT * From run WHERE Carid=@carid", new { carid = mycarid }).ToList();


                    long idFound = (from t in output select t.id).Max();

                    return (from x in output where x.id == idFound select x).First();
                }
            }
            catch { return null; }
        }

        /// <summary>
        /// Finds the first stored bracket with the same CarId, gives the passed bracket that row's
        /// Id, then overwrites the row through UpdateBracket. Example: a stored row Id 4 with CarId
        /// 9 and a passed bracket with CarId 9 and Id 0 leads to row 4 being updated. If no row has
        /// that CarId nothing is written.
        /// </summary>
        public static void UpdateBracketByCarid(BracketModel bracket)

        {
            BracketModel myBracket = new BracketModel();
            long mycarId = bracket.CarId;
           
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output = connection.Query<BracketModel>("SELECT * FROM Bracket WHERE carid=@carid", new { carid = mycarId });
                myBracket = output.FirstOrDefault();
            }
            // No matching row: return without updating, so the method never inserts.
            if (myBracket == null) return;
            bracket.Id = myBracket.Id;
            
            // UpdateBracket opens its own connection; the lookup connection above is already
            // disposed.
            UpdateBracket(bracket);
        }

        /// <summary>
        /// Checks that a bracket row with the passed Id exists and, only then, overwrites it with
        /// the passed values; a missing Id leaves the database unchanged.
        /// </summary>
        public static void UpdateBracketByRecord(BracketModel bracket)

        {
            BracketModel myBracket = new BracketModel();
            long mycarId = bracket.Id;

            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output = connection.Query<BracketModel>("SELECT * FROM Bracket WHERE id=@id", new { id = mycarId });
                myBracket = output.FirstOrDefault();
            }
            if (myBracket == null) return;
            bracket.Id = myBracket.Id;

            UpdateBracket(bracket);
        }


        public static void DeleteAllRacers()
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                connection.Execute("DELETE FROM Racer");
            }
        }
        /// <summary>
        /// Reads every racer row.
        /// </summary>
        public static List<RacerModel> LoadRacers()
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                connection.Open();
                return connection.GetAll<RacerModel>().ToList();
            }
        }

        /// <summary>
        /// Inserts a new racer if its Name is not yet used. Returns the new id, -1 when the name is
        /// already taken, or 0 after showing a message box when the insert throws.
        /// </summary>
        public static long SaveRacer(RacerModel racer)
        {
            long id = -1;

            try
            {
                using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
                {
                    // GetRacerByName runs on its own connection and matches the name exactly.
                    if (GetRacerByName(racer.Name) != null) // if racer name was taken
                        return -1;

                    // Bib is always set to Name before saving, so Bib lookups elsewhere find
                    // racers saved here by their name.
                    racer.Bib = racer.Name;
                    id = connection.Insert(racer);
                }
                return id;
            }
            catch { 
                MessageBox.Show("Problem in DataAccess.SaveRacer.. Name was used before try different name. Contact Pelrazo");
                return 0;
            }
        
        }
        /// <summary>
        /// Insert-or-update keyed on id: id 0 means a new racer and is inserted, any other id
        /// updates that row. Errors are shown in a message box and not rethrown, so callers cannot
        /// tell if the save failed.
        /// </summary>
        public static void MergeRacer(RacerModel racer)
        {

            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                if (racer.id == 0)
                {
                    try
                    {
                        racer.Bib = racer.Name;
                        connection.Insert(racer);
                    }
                    catch (Exception e) { MessageBox.Show("Problem in DataAccess.MergeRacer.. " + e.Message); }
                }
                else
                {
                    try
                    {
                        racer.Bib = racer.Name;
                        connection.Update(racer); ;

                    }
                    catch (Exception e) { MessageBox.Show("Problem in DataAccess.MergeRacer.. " + e.Message); }
                }

            }
        }

        /// <summary>
        /// Updates the racer row by its id after copying Name into Bib; exceptions reach the
        /// caller.
        /// </summary>
        public static void UpdateRacer(RacerModel racer)
        {
           
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                racer.Bib = racer.Name;
                connection.Update(racer);               
            }
        }

        /// <summary>
        /// Inserts the racer with no duplicate-name check, stores the new key in racer.id and
        /// appends the racer to the given binding list so bound controls show it. A null racer
        /// returns 0 and leaves the list unchanged.
        /// </summary>
        public static long SaveRacer(RacerModel racer, BindingList<RacerModel> racerModels)
            {

                if (racer == null)
                    return 0;
                using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
                {
                    racer.Bib = racer.Name;
                    long id = connection.Insert(racer);
                    racer.id = id;
                    racerModels.Add(racer);

                    return id;
                }
            }

        /// <summary>
        /// Deletes by key only, so a RacerModel holding just the id is enough; returns true when a
        /// row was removed. The racer's cars stay in the Car table (see DeleteOrphanCars and
        /// DeleteCarsByRacerid).
        /// </summary>
        public static bool DeleteRacerById( long id2)
        {
            bool retval = false;
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                retval = connection.Delete(new RacerModel { id = id2 });

            }

            return retval;
        }

        public static RacerModel GetRacerById(long id)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output = connection.Query<RacerModel>("SELECT * FROM RACER WHERE Id=@Id", new { Id = id });
                return output.FirstOrDefault();
            }
        }
        /// <summary>
        /// Exact Bib match; returns the first racer found or null.
        /// </summary>
        public static RacerModel GetRacerByBib(string bib)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output = connection.Query<RacerModel>("SELECT * FROM RACER WHERE Bib=@bib", new { bib });
                return output.FirstOrDefault();
            }
        }
       

        /// <summary>
        /// Prefix search on racer names. The pattern gets '%' appended here and again in the
        /// parameter, so "Jo" becomes "Jo%%", which matches the same names as "Jo%": all names
        /// starting with "Jo". SQLite LIKE ignores ASCII case by default.
        /// </summary>
        public static List<RacerModel> FindRacer( string s)
        {
            s = s + '%';
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output = connection.Query<RacerModel>("select * from Racer WHERE name like @name", new { name = s + "%" });
                return output.ToList();
            }
        }

        /// <summary>
        /// Exact Name match, returning the first racer or null; SaveRacer uses it to detect a taken
        /// name.
        /// </summary>
        public static RacerModel GetRacerByName(string name)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output = connection.Query<RacerModel>("SELECT * FROM RACER WHERE Name=@name", new { name });
                return output.FirstOrDefault();
            }
        }
        /// <summary>
        /// The name is passed to LIKE unchanged, so it matches patterns only where the caller
        /// supplies wildcards; without them it acts as a case-insensitive equality test for ASCII.
        /// </summary>
        public static RacerModel GetRacerByLikeName(string name)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output = connection.Query<RacerModel>("SELECT * FROM RACER WHERE Name LIKE @name", new { name });
                return output.FirstOrDefault();
            }
        }
       
        /// <summary>
        /// Deletes every car whose Racerid has no racer row and returns how many were deleted. Each
        /// car costs one racer lookup and, if orphaned, one delete, each on its own connection.
        /// </summary>
        public static int DeleteOrphanCars()
        {
            
            
            List<CarModel> listofcars = LoadCars();
            int totalCars = listofcars.Count;
            int i = 0;
            // Walks the list from the end so RemoveAt(j) only shifts entries already checked.
            // Example: with 3 cars and car index 1 orphaned, j runs 2, 1, 0 and removing index 1
            // moves only the car at index 2, which was already visited.
            for (int j = totalCars - 1; j >= 0; j--)
            {
                if (GetRacerById( listofcars[j].Racerid)==null)
                {
                    DeleteCarById(listofcars[j].id);
                    listofcars.RemoveAt(j);
                    i++;
                }
            }
            return i;
        }

        /// <summary>
        /// Deletes the first car with exactly this name and returns it, or returns null if none
        /// matches; other cars with the same name stay.
        /// </summary>
        public static CarModel DeleteCarByName(string carName)
        {
            CarModel output;
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                output = connection.Query<CarModel>("SELECT * FROM Car WHERE name=@name", new { name = carName }).FirstOrDefault();

                if (output != null) 
                    DeleteCarById(output.id);
            }
            return output;
        }



        public static List<CarModel> LoadCars()
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                return connection.GetAll<CarModel>().ToList();
                
            }
        }

        /// <summary>
        /// Returns the car with this name that belongs to the given racer, or null. Racer id -1
        /// (the value SaveRacer returns for a taken name) short-circuits to null without a query.
        /// </summary>
        public static CarModel GetCarByCarNameAndRacerId(string name, long racerid)
        {
            if (racerid == -1) return null;
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output = connection.Query<CarModel>("SELECT * FROM CAR WHERE Name=@name", new { name });
                try
                {
                    // All cars with the name are read, then filtered by racer in memory.
                    return output.FirstOrDefault(x => x.Racerid == racerid);
                }
                catch
                {
                }
                return null;
            }
        }
        /// <summary>
        /// Like GetCarByCarNameAndRacerId but matching the name with LIKE, so the caller may pass
        /// wildcards.
        /// </summary>
        public static CarModel GetCarByLikeCarNameAndRacerId(string name, long racerid)
        {
            if (racerid == -1) return null;
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output = connection.Query<CarModel>("SELECT * FROM CAR WHERE Name LIKE @name", new { name });

                try
                {
                    return output.FirstOrDefault(x => x.Racerid == racerid);
                }
                catch
                {
                }
                return null;
            }
        }
        /// <summary>
        /// Resolves the racer by Bib, then reads that racer's cars and returns the one whose Name
        /// equals carName exactly. The C# comparison is case-sensitive. An empty carName or an
        /// unknown bib returns null.
        /// </summary>
        public static CarModel GetCarByCarNameAndRacerBib(string carName, string bib)
        {
            if (carName == "") return null;
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output0 = connection.Query<RacerModel>("SELECT * FROM Racer WHERE Bib=@bib", new { bib }).FirstOrDefault();
                if (output0 == null) return null;
                long id = output0.id;
                var output = connection.Query<CarModel>("SELECT * FROM Car WHERE racerid=@racerid", new { racerid = id });
                return output.FirstOrDefault(x => x.Name == carName);
            }
        }
        /// <summary>
        /// Same lookup as GetCarByCarNameAndRacerBib, but finds the racer by exact Name.
        /// </summary>
        public static CarModel GetCarByCarNameAndRacerName(string carName, string racerName)
        {
            if (carName == "") return null;
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output0 = connection.Query<RacerModel>("SELECT * FROM RACER WHERE name= @name ", new { name=racerName }).FirstOrDefault();
                if (output0 == null) return null;
                long id = output0.id;
                var output = connection.Query<CarModel>("SELECT * FROM Car WHERE racerid=@racerid", new { racerid = id });
                return output.FirstOrDefault(x => x.Name == carName);
            }
        }
        /// <summary>
        /// Finds the racer by Bib, then returns that racer's car whose Num equals carNum, or null.
        /// There is no empty-string guard here.
        /// </summary>
        public static CarModel GetCarByCarNumAndRacerBib(string carNum, string racerBib)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output0 = connection.Query<RacerModel>("SELECT * FROM Racer WHERE Bib=@racerBib", new { racerBib }).FirstOrDefault();
                if (output0 == null) return null;
                long id = output0.id;
                var output = connection.Query<CarModel>("SELECT * FROM Car WHERE racerid=@racerid", new { racerid = id });
                return output.FirstOrDefault(x => x.Num == carNum);
            }
        }
        /// <summary>
        /// Inserts the car and returns the key Dapper.Contrib reports for the new row.
        /// </summary>
        public static long SaveCar(CarModel car)
        {
          
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                return connection.Insert(car);
            }
        }

        /// <summary>
        /// Insert-or-update keyed on id. A new car (id 0) is inserted only if no car already has
        /// the same Num, and its new key is returned. A duplicate Num returns 0 without inserting,
        /// and an update also returns 0.
        /// </summary>
        public static long  MergeCar(CarModel car)
        {
            long retval = 0;
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                if (car.id == 0)
                {
                  // count(1) is converted to bool, so 0 means false and any match means true.
                  // Example: an existing car with Num "12" makes a new car with Num "12" skip the
                  // insert.
                  if  (connection.ExecuteScalar<bool>("select count(1) from car where Num=@num", new { num = car.Num }) == false)
                        retval = connection.Insert(car);
                    return retval;
                }
                else
                {
                    connection.Update(car);
                    return 0;
                }
            }
        }
        public static List<CarModel> GetCarsByRacerid(long id)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output = connection.Query<CarModel>("SELECT * FROM CAR WHERE Racerid=@id", new { id });
                return output.ToList();
            }
        }
        /// <summary>
        /// Same query and result as GetCarsByRacerid.
        /// </summary>
        public static List<CarModel> GetCarsBindingByRacerid(long id)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output = connection.Query<CarModel>("SELECT * FROM CAR WHERE Racerid=@id", new { id });
                return output.ToList();
            }
        }
        /// <summary>
        /// Deletes all cars of a racer and returns how many were found before the delete.
        /// Dapper.Contrib deletes the list one row at a time by key.
        /// </summary>
        public static int  DeleteCarsByRacerid(long id)
        {
            int retval = 0;
            var cars = GetCarsByRacerid(id);
            if (cars != null)
            {
                retval = cars.Count;
                using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
                {
                    connection.Delete(cars);
                }
            }
            return retval;
        }

        /// <summary>
        /// A CarModel carrying only the key is enough for a delete by key.
        /// </summary>
        public static void DeleteCarById(long id2)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                CarModel cars = new CarModel();
                cars.id = id2;
                connection.Delete(cars);
            }
        }

        public static void DeleteAllCars()
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                connection.Execute("DELETE FROM Car");
            }
        }

        public static CarModel GetCarById(long id)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output = connection.Query<CarModel>("SELECT * FROM CAR WHERE Id=@id", new { id });
                return output.FirstOrDefault();
            }
        }


        public static void UpdateCar(CarModel car)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
              
                connection.Update(car);
            }
        }
        /// <summary>
        /// Returns the number of rows in Race and does not read the argument. Example: 5 rows give
        /// 5, even if their ids are higher.
        /// </summary>
        public static long GetLastRaceNum(RaceModel car)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                return connection.ExecuteScalar<long>("SELECT COUNT(*) FROM Race");
               
            }
        }

     
        /// <summary>
        /// Wraps the classes in a BindingList so UI controls bound to it see later Add and Remove
        /// calls, as done by SaveClassBinding and DeleteClass.
        /// </summary>
        public static BindingList<ClassModel> LoadClasses()
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                return new BindingList<ClassModel>(connection.GetAll<ClassModel>().ToList());
            }
        }

        public static List<ClassModel> LoadClassesList()
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {

                return connection.GetAll<ClassModel>().ToList();  
            }
        }
        /// <summary>
        /// Inserts the class, writes the new key into carClass.id and appends it to the bound list;
        /// returns the key.
        /// </summary>
        public static long SaveClassBinding(ClassModel carClass, BindingList<ClassModel> classModels)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                long id =  connection.Insert(carClass);
                carClass.id = id;
                classModels.Add(carClass);
                return id;
                }
        }
        /// <summary>
        /// Inserts the class and writes the new key back into carClass.id.
        /// </summary>
        public static long SaveClass(ClassModel carClass)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                long id = connection.Insert(carClass);
                carClass.id = id;
                return id;
                
            }
        }
        /// <summary>
        /// Insert when id is 0, otherwise update by id; failures only show a message box.
        /// </summary>
        public static void MergeClass(ClassModel carClass)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                if (carClass.id == 0)
                {
                    try { connection.Insert(carClass); }
                    catch (Exception e) { MessageBox.Show("Problem in DataAccess.MergeClass.. " + e.Message); }
                }
                else
                {
                    try { connection.Update(carClass); }
                    catch (Exception e) { MessageBox.Show("Problem in DataAccess.MergeClass.. " + e.Message); }
                }
            }
        }



        /// <summary>
        /// The SQL queries the CarClass table for ClassModel rows.
        /// </summary>
        public static ClassModel GetClassById(long id)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output = connection.Query<ClassModel>("SELECT * FROM CarClass WHERE Id=@id", new { id });
                return output.FirstOrDefault();
            }
        }

        /// <summary>
        /// Deletes the class row by key, then removes the matching item from the bound list. If the
        /// list has no item with that id, First throws and the empty catch keeps the database
        /// delete in place.
        /// </summary>
        public static void DeleteClass(long deleteid, System.ComponentModel.BindingList<ClassModel> classModels)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                connection.Delete(new ClassModel { id = deleteid });

                try { classModels.Remove((classModels).Where(classModel => classModel.id == deleteid).First()); }
                catch { }

            }

        }

        public static void DeleteClassById( long deleteid)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {

                connection.Delete(new ClassModel { id = deleteid });
            }

        }

        /// <summary>
        /// Inserts the run, stores the new key in Run.id and, when a list is given, appends the run
        /// to it; returns the key.
        /// </summary>
        public static long SaveRun(RunModel Run, BindingList<RunModel> RunModels = null)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                long id = connection.Insert(Run);
                Run.id = id;
                if (RunModels != null)
                {
                    RunModels.Add(Run);
                }
                return id;
            }
        }
      
        /// <summary>
        /// The id parameter is an int here, while the other lookups take a long.
        /// </summary>
        public static RunModel GetRunById(int id)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output = connection.Query<RunModel>("SELECT * FROM Run WHERE Id=@Id", new { Id = id });
                return output.FirstOrDefault();
            }
        }

        public static List<RunModel> LoadRuns()
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                return connection.GetAll<RunModel>().ToList();
            }
        }

        public static void DeleteAllRuns()
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                connection.Execute("DELETE FROM Run");
            }
        }
        /// <summary>
        /// Same rows as LoadRuns, wrapped in a BindingList for data binding.
        /// </summary>
        public static BindingList<RunModel> LoadRunsBinding()
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                return new BindingList<RunModel>(connection.GetAll<RunModel>().ToList());
            }
        }

        /// <summary>
        /// Reads the named connection string from the application config. An unknown name gives a
        /// null entry, so reading ConnectionString throws.
        /// </summary>
        private static string LoadConnectionString(string id = "Default")
        {
            return ConfigurationManager.ConnectionStrings[id].ConnectionString;
        }

        /// <summary>
        /// Returns the newest runs by id, newest first. The inner query keeps the top numberOfRaces
        /// ids and the outer query sorts them descending again. Example: ids 1 to 10 with
        /// numberOfRaces 3 give 10, 9, 8. The count is put into the SQL as integer text.
        /// </summary>
        public static List<RunModel> GetLastRaces(int numberOfRaces) 
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output = connection.Query<RunModel>("SELECT* FROM(  SELECT* FROM run ORDER BY id DESC LIMIT " + numberOfRaces.ToString() + ") ORDER BY id DESC");
                return output.ToList();
            }
        }
        /// <summary>
        /// Uses FindRacer's prefix search and takes only the first racer it returns, so with
        /// several matching names the runs of just one are loaded. No match returns an empty list.
        /// The runs come back newest id first.
        /// </summary>
        public static List<RunModel> LoadRunsByName(string name)
        {
            var RacerFound = FindRacer(name);
            if (RacerFound.Count == 0) return new List<RunModel>();
            long  _id = RacerFound[0].id ;
           
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                // The racer id is written into the SQL as a quoted string.
                var output = connection.Query<RunModel>("SELECT* FROM(  SELECT* FROM run WHERE racerid ='" + _id.ToString() + "') ORDER BY id DESC");
                return output.ToList();
            }
        }

        /// <summary>
        /// Selects runs whose time text falls between the two bounds, newest id first. The bounds
        /// are compared as text, and date1 gets a trailing space. A time equal to date1 alone sorts
        /// below date1 plus a space and is excluded, while date1 followed by a space and more text
        /// is included.
        /// </summary>
        public static List<RunModel> LoadRunsByDate(string date1, string date2)
        {
            using (IDbConnection connection = new SQLiteConnection(LoadConnectionString()))
            {
                var output = connection.Query<RunModel>("SELECT* FROM(  SELECT* FROM run WHERE time BETWEEN @date1 AND @date2) ORDER BY id DESC", new { date1 = date1 + " ", date2 });
                return output.ToList();
            }
        }

    }
}
