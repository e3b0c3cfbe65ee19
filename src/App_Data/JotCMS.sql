CREATE TABLE JotContent (
    Name TEXT PRIMARY KEY,
    DraftContent TEXT,
    PublishedContent TEXT,
    Created DATETIME,
    CreatedBy TEXT,
    Updated DATETIME,
    UpdatedBy TEXT
);
