using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Threading.Tasks;

namespace Qualador.Client
{
    // One case of the cases table: a search's criteria, and each row that the search finds.
    public class CaseHeader
    {
        public string? CaseNumber { get; set; }
        public string? DebtorName { get; set; }
        public string? CodebtorName { get; set; }
        public string? Address1 { get; set; }
        public string? City { get; set; }
        public string? Status { get; set; }
        public string? PendingStatus { get; set; }

        /// <summary>
        /// Finds the cases whose number starts with CaseNumber and whose status is Status, each
        /// only when set: at most count rows from row start, and how many match in all.
        /// </summary>
        public async Task<QueryResult> QueryAsync(DbConnection connection, int start, int count)
        {
            if (connection.State == ConnectionState.Closed)
                await connection.OpenAsync();

            using var command = connection.CreateCommand();
            var where = " WHERE true";
            if (!string.IsNullOrEmpty(CaseNumber))
            {
                where += " AND starts_with(case_number, @caseNumber)";
                AddParameter(command, "@caseNumber", CaseNumber);
            }
            if (!string.IsNullOrEmpty(Status))
            {
                where += " AND status = @status";
                AddParameter(command, "@status", Status);
            }
            AddParameter(command, "@start", start);
            AddParameter(command, "@count", count);
            // Both statements go in one command, so the total and the page take one round trip.
            command.CommandText =
                "SELECT COUNT(*) FROM cases" + where + ";" +
                "SELECT case_number, debtor_name, codebtor_name, address1, city, status, pending_status" +
                " FROM cases" + where + " ORDER BY case_number OFFSET @start LIMIT @count";

            var result = new QueryResult();
            using var reader = await command.ExecuteReaderAsync();
            await reader.ReadAsync();
            result.TotalRecords = Convert.ToInt32(reader.GetValue(0));
            await reader.NextResultAsync();
            while (await reader.ReadAsync())
            {
                result.List.Add(new CaseHeader
                {
                    CaseNumber = ReadString(reader, 0),
                    DebtorName = ReadString(reader, 1),
                    CodebtorName = ReadString(reader, 2),
                    Address1 = ReadString(reader, 3),
                    City = ReadString(reader, 4),
                    Status = ReadString(reader, 5),
                    PendingStatus = ReadString(reader, 6)
                });
            }
            return result;
        }

        private static void AddParameter(DbCommand command, string name, object value)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        private static string? ReadString(DbDataReader reader, int ordinal) =>
            reader.IsDBNull(ordinal) ? null : reader.GetString(ordinal);
    }

    // One page of a query's rows, and how many rows match in all.
    public class QueryResult
    {
        public List<CaseHeader> List { get; } = new List<CaseHeader>();
        public int? TotalRecords { get; set; }
    }
}
