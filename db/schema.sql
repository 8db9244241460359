CREATE TABLE IF NOT EXISTS cases
(
    case_number    text PRIMARY KEY,
    debtor_name    text,
    codebtor_name  text,
    address1       text,
    city           text,
    status         text,
    pending_status text
);
