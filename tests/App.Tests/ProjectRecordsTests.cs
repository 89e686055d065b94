using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ProjectRecords;
using Xunit;

namespace App.Tests
{
    public class ProjectRecordsTests
    {
        [Fact]
        public void IssueBindsAttachmentsAndDocumentReferences()
        {
            var issue = JsonConvert.DeserializeObject<Issue>(@"{
                ""issue_id"": ""2f1c5b1e-6a43-4f57-9d0b-0f4c1e0b9a11"", ""identifier"": ""42"", ""status"": ""open"",
                ""attachments"": [ { ""filename"": ""leak.jpg"", ""size"": ""2048"", ""caption"": ""Leak"" } ],
                ""document_references"": [ {
                    ""caption"": ""Sheet M-101"", ""path"": ""/Drawings/M-101.pdf"", ""id"": ""d-7"",
                    ""document"": { ""filename"": ""M-101.pdf"", ""num_pages"": ""3"" },
                    ""markup"": { ""lines"": [ [0, 0, 10, 10] ] } } ] }");

            Assert.Equal("42", issue.identifier);
            Assert.Equal("2048", Assert.Single(issue.attachments).Size);
            var reference = Assert.Single(issue.document_references);
            Assert.Equal("Sheet M-101", reference.caption);
            Assert.Equal("/Drawings/M-101.pdf", reference.Path);
            Assert.Equal("M-101.pdf", reference.document.filename);
            Assert.IsType<JObject>(reference.markup);
        }

        [Fact]
        public void ProjectSettingsBindPermissionsAndFilters()
        {
            var settings = JsonConvert.DeserializeObject<ProjectSettings>(@"{
                ""name"": ""Tower"", ""brand"": ""Blue"", ""is_active"": true,
                ""permissions"": [ { ""permission"": ""issues:edit"", ""realm"": ""project"" } ],
                ""document_paths"": [ { ""path"": ""/Drawings"", ""count"": 12 } ],
                ""filters"": [ { ""name"": ""Mine"", ""roles"": ""admin"", ""position"": 2, ""container"": ""issues"",
                    ""conditions"": [ { ""identifier"": ""status"", ""operation"": ""in"", ""values"": [""open"", ""draft""] } ] } ] }");

            Assert.Equal("Blue", settings.brand);
            var permission = Assert.Single(settings.permissions);
            Assert.Equal("issues:edit", permission.permission);
            Assert.Equal("project", permission.realm);
            Assert.Equal(12, Assert.Single(settings.document_paths).count);
            var filter = Assert.Single(settings.filters);
            Assert.Equal(new object[] { "admin", 2, "issues" }, new object[] { filter.roles, filter.position, filter.container });
            var condition = Assert.Single(filter.conditions);
            Assert.Equal("status", condition.identifier);
            Assert.Equal("in", condition.operation);
            Assert.Equal(new[] { "open", "draft" }, ((JArray)condition.values).Select(v => (string)v));
        }

        [Theory]
        [InlineData(new[] { 0, 2 }, new[] { "2", "4" })]
        [InlineData(new[] { 1, 3 }, new[] { "1", "3" })]
        [InlineData(new[] { 0, 1, 2, 3 }, new string[0])]
        [InlineData(new int[0], new[] { "1", "2", "3", "4" })]
        public void DocumentGridFormDeletesSelectedRows(int[] selected, string[] left)
        {
            using (var form = new DocumentGridForm())
            {
                form.Show();
                var grid = (DataGridView)form.Controls["gridview"];
                grid.Columns.Add("page", "Page");
                foreach (var page in new[] { "1", "2", "3", "4" })
                    grid.Rows.Add(page);
                grid.ClearSelection();
                foreach (int row in selected)
                    grid.Rows[row].Selected = true;

                ((Button)form.Controls["delete_image_btn"]).PerformClick();

                Assert.Equal(left, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            }
        }
    }
}
